using System;
using DordaRen;
using UnityEngine;
using Xunit;
using Input = UnityEngine.Input;
using Object = UnityEngine.Object;
using PlatformAchievement = Game.Tests.GameSystemsTests.PlatformAchievement;

namespace Game.Tests
{
    public class GameHelpersTests : GameTest
    {
        [Fact]
        public void M16_EasedTargetsAndInterpolateOneShotsReachTheirEnds()
        {
            GameObject eased = new GameObject("eased");
            Renderer tint = eased.AddComponent<MeshRenderer>();
            EngineLoop.Build(() =>
            {
                TargetPosition position = eased.AddComponent<TargetPosition>();
                position.targetTransform = eased.transform;
                position.target.targetVector = new Vector3(1, 0, 0);
                TargetRotation rotation = eased.AddComponent<TargetRotation>();
                rotation.targetTransform = eased.transform;
                rotation.target.targetVector = new Vector3(0, 0, 90);
                rotation.target.amountPerSecond = 90;
                TargetScale scale = eased.AddComponent<TargetScale>();
                scale.targetScale.activeVector = Vector3.one;
                scale.targetScale.targetVector = new Vector3(2, 2, 2);
                TargetAlpha alpha = eased.AddComponent<TargetAlpha>();
                alpha.targetRenderer = tint;
                alpha.targetAlpha.activeFloat = 1;
                TargetRGB rgb = eased.AddComponent<TargetRGB>();
                rgb.targetRenderer = tint;
                rgb.targetRGB.activeVector = Vector3.one;
                rgb.targetRGB.targetVector = new Vector3(1, 0, 0);
            });
            GameObject shot = new GameObject("shot");
            Renderer fade = shot.AddComponent<MeshRenderer>();
            shot.AddComponent<InterpolatePositionOneShot>().Setup(shot.transform, Vector3.zero, new Vector3(0, 3, 0), 0.5f);
            shot.AddComponent<InterpolateScaleOneShot>().Setup(shot.transform, Vector3.one, new Vector3(2, 2, 2), 0.5f);
            shot.AddComponent<InterpolateAlphaOneShot>().Setup(fade, 1f, 0f, 0.5f);
            Frames(5);
            Assert.InRange(eased.transform.position.x, 0.1f, 0.9f);
            Assert.InRange(shot.transform.position.y, 0.1f, 2.9f);
            Frames(25);
            Near(new Vector3(1, 0, 0), eased.transform.position);
            Assert.Equal(90f, eased.transform.eulerAngles.z, 3);
            Near(new Vector3(2, 2, 2), eased.transform.localScale);
            Assert.Equal(new Color(1, 0, 0, 0), tint.material.color);
            Near(new Vector3(0, 3, 0), shot.transform.position);
            Near(new Vector3(2, 2, 2), shot.transform.localScale);
            Assert.Equal(0f, fade.material.color.a);
            Assert.Null(shot.GetComponent<OneShotBase>());
        }

        [Fact]
        public void M16_AnimationActionsAndRealTimeAnimationDriveTheClips()
        {
            Animation anim = Add<Animation>();
            anim.AddClip(new AnimationClip("idle", 1f), "idle");
            anim.AddClip(new AnimationClip("wave", 2f), "wave");
            PlayAnimationAction play = Add<PlayAnimationAction>();
            play.targetAnim = anim;
            play.animToPlay = "wave";
            ChangeAllAnimationsSpeedAction all = Add<ChangeAllAnimationsSpeedAction>();
            all.targetAnimation = anim;
            all.animationSpeed = 2f;
            ChangeAnimationsSpeedAction some = Add<ChangeAnimationsSpeedAction>();
            some.targetAnimation = anim;
            some.animations.Add("wave");
            some.animationSpeed = 1.5f;
            some.multiplyByCurrent = true;
            SetAnimationToRandomTimeAction random = Add<SetAnimationToRandomTimeAction>();
            random.targetAnimation = anim;
            random.animationName = "idle";
            OnKey(KeyCode.A, play, all, some, random);
            AnimationSequenceAction sequence = Add<AnimationSequenceAction>();
            sequence.targetAnim = anim;
            sequence.animsToPlay = new[] { "idle", "wave" };
            sequence.breakBetweenAnimations = 0.5f;
            OnKey(KeyCode.S, sequence);
            StopAnimationAction stop = Add<StopAnimationAction>();
            stop.targetAnim = anim;
            OnKey(KeyCode.X, stop);
            Animation clock = Add<Animation>();
            clock.AddClip(new AnimationClip("anim_", 100f), "anim_");
            clock.gameObject.AddComponent<RealTimeAnimation>().target = clock;
            Press(KeyCode.A);
            Assert.True(anim["wave"].enabled);
            Assert.Equal(new[] { 2f, 3f }, new[] { anim["idle"].speed, anim["wave"].speed });
            Assert.InRange(anim["idle"].time, 1e-6f, 1f);
            Press(KeyCode.X);
            Assert.False(anim.isPlaying);
            Press(KeyCode.S);
            Assert.True(anim["idle"].enabled && !anim["wave"].enabled);
            Frames(17);
            Assert.True(anim["wave"].enabled && !anim["idle"].enabled);
            Assert.Equal(0f, clock["anim_"].speed);
            // TimeKeeper's real-time step is measured from the second frame on.
            Assert.Equal(Time.time - 0.2f, clock["anim_"].time, 3);
        }

        [Fact]
        public void M16_TextureAndTextHelpersShowTheirValues()
        {
            Texture[] frames = { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
            Texture icon = new Texture2D(1, 1);
            TextureSwaper swaper = Add<TextureSwaper>();
            swaper.target = swaper.gameObject.AddComponent<MeshRenderer>();
            swaper.textures = frames;
            swaper.timeBetweenEachFrame = 0.25f;
            SetTextureAction set = Add<SetTextureAction>();
            set.targetRenderer = set.gameObject.AddComponent<MeshRenderer>();
            set.texture = icon;
            OnKey(KeyCode.T, set);
            TextMeshTimer timer = Add<TextMeshTimer>();
            timer.target = timer.gameObject.AddComponent<TextMesh>();
            timer.displayMilliseconds = true;
            TextMesh score = Add<TextMesh>();
            score.text = "42";
            CopyOtherText copy = Add<CopyOtherText>();
            copy.changeText = copy.gameObject.AddComponent<TextMesh>();
            copy.otherText = score;
            Frames(3);
            Assert.Same(frames[1], swaper.target.material.mainTexture);
            Assert.Equal("42", copy.changeText.text);
            Frames(6);
            Assert.Same(frames[0], swaper.target.material.mainTexture);
            Press(KeyCode.T);
            Assert.Same(icon, set.targetRenderer.material.mainTexture);
            score.text = "43";
            Frames(1);
            Assert.Equal("43", copy.changeText.text);
            timer.DisplayTime(3725.5f);
            Assert.Equal("1:02:05:50", timer.target.text);
            timer.displayMilliseconds = false;
            timer.DisplayTime(-3f);
            Assert.Equal("00:00", timer.target.text);
        }

        [Fact]
        public void M16_TransformHelpersFollowClampWanderRotateAndFillTheBar()
        {
            Transform target = new GameObject("target").transform;
            target.position = new Vector3(10, 1, 0);
            GameObject graphic = new GameObject("graphic");
            Renderer barRenderer = graphic.AddComponent<MeshRenderer>();
            graphic.transform.position = new Vector3(0, 5, 0);
            graphic.transform.localScale = new Vector3(1, 2, 1);
            ProgressBar bar = null;
            FollowTarget follow = null;
            FollowTargetWithBounds bounded = null;
            MoveRandomInBox wander = null;
            ConstantRotation spin = null;
            EngineLoop.Build(() =>
            {
                bar = Add<ProgressBar>();
                bar.graphicalBar = graphic;
                follow = Add<FollowTarget>();
                follow.target = target;
                follow.offset = new Vector3(0, 1, 0);
                bounded = Add<FollowTargetWithBounds>();
                bounded.target = target;
                bounded.xBounds = new Vector2(-2, 2);
                bounded.yBounds = bounded.zBounds = new Vector2(-5, 5);
                wander = Add<MoveRandomInBox>(new Vector3(0, -5, 0));
                wander.box = new Vector3(1, 1, 0);
                spin = Add<ConstantRotation>();
                spin.eulerAmount = new Vector3(0, 0, 90);
            });
            Frames(1);
            bar.AssignProgress(0.5f);
            for (int i = 0; i < 10; i++)
            {
                Frames(1);
                Assert.InRange(wander.transform.position.x, -1f, 1f);
                Assert.InRange(wander.transform.position.y, -6f, -4f);
            }
            Near(new Vector3(0, 4.5f, 0), graphic.transform.position);
            Assert.Equal(1f, graphic.transform.localScale.y, 4);
            Assert.Equal(0.5f, barRenderer.material.mainTextureScale.y);
            Near(new Vector3(10, 2, 0), follow.transform.position);
            Near(new Vector3(2, 1, 0), bounded.transform.position);
            Assert.Equal(90f * Time.time, spin.transform.eulerAngles.z, 2);
            wander.enabled = false;
            Near(new Vector3(0, -5, 0), wander.transform.position);
        }

        private static Rigidbody Body(Vector3 position)
        {
            Rigidbody body = Add<Rigidbody>(position);
            body.useGravity = false;
            body.gameObject.AddComponent<SphereCollider>();
            return body;
        }

        [Fact]
        public void M17_ForcesPushTheBodiesInsideTheirTriggerUntilTheyLeave()
        {
            CentralForce central = Add<CentralForce>();
            DirectedForce directed = Add<DirectedForce>(new Vector3(0, 20, 0));
            directed.directionTarget = new GameObject("up").transform;
            directed.directionTarget.position = new Vector3(0, 21, 0);
            Rigidbody pushed = Body(new Vector3(2, 0, 0)), lifted = Body(new Vector3(1, 22, 0));
            EngineLoop.Send(central.gameObject, "OnTriggerEnter", pushed.GetComponent<Collider>());
            EngineLoop.Send(directed.gameObject, "OnTriggerEnter", lifted.GetComponent<Collider>());
            Frames(1);
            Assert.True(pushed.velocity.x > 0 && pushed.velocity.y == 0);
            Assert.True(lifted.velocity.y > 0 && lifted.velocity.x == 0);
            EngineLoop.Send(central.gameObject, "OnTriggerExit", pushed.GetComponent<Collider>());
            Vector3 left = pushed.velocity;
            Frames(2);
            Assert.Equal(left, pushed.velocity);
        }

        [Theory]
        [InlineData(typeof(AABoxByBoundsRenderer), "rendererBoundings", 4f)]
        [InlineData(typeof(AABoxByBoundsCollider), "colliderBoundings", 4f)]
        [InlineData(typeof(AABoxByBoundsAnimation), "animationBoundings", 4f)]
        [InlineData(typeof(BoxColliderToRendererBounds), "rendererBoundings", 10f)]
        public void M17_BoxColliderFitsTheBoundsOfItsSource(Type fitter, string field, float depth)
        {
            GameObject source = new GameObject("source");
            source.transform.position = new Vector3(0.5f, 0, 0);
            source.transform.localScale = new Vector3(1, 1, 10);
            Component bounds = source.AddComponent(field == "colliderBoundings" ? typeof(BoxCollider) : field == "animationBoundings" ? typeof(Animation) : typeof(MeshRenderer));
            if (bounds is Animation)
            {
                ((Animation)bounds).localBounds = new Bounds(Vector3.zero, Vector3.one);
            }
            BoxCollider box = Add<BoxCollider>();
            box.size = new Vector3(4, 4, 4);
            EngineLoop.Build(() =>
            {
                Component fit = box.gameObject.AddComponent(fitter);
                Set(fit, field, bounds);
                if (fit is BoxColliderToRendererBounds)
                {
                    Set(fit, "myBox", box);
                    Set(fit, "lockToRendererPosition", true);
                }
            });
            Frames(1);
            Near(new Vector3(0.5f, 0, 0), box.center);
            Near(new Vector3(1, 1, depth), box.size);
        }

        [Fact]
        public void M17_SpawnActionsPlacePrefabsInTheirVolumesAndOnTheirTargets()
        {
            GameObject prefab = new GameObject("crate");
            EngineLoop.MarkPrefab(prefab);
            Transform spot = new GameObject("spot").transform;
            spot.position = new Vector3(0, 5, 0);
            spot.rotation = Quaternion.Euler(0, 0, 45);
            Transform[] slots = { Add<Transform>(new Vector3(0, -5, 0)), Add<Transform>(new Vector3(1, -5, 0)), Add<Transform>(new Vector3(2, -5, 0)) };
            CreatePrefabInsideBoxAction inBox = Add<CreatePrefabInsideBoxAction>();
            inBox.prefab = prefab;
            inBox.targetVolume = Add<BoxCollider>(new Vector3(10, 0, 0));
            inBox.targetVolume.size = new Vector3(2, 2, 2);
            CreatePrefabInsideSphereAction inSphere = Add<CreatePrefabInsideSphereAction>();
            inSphere.prefab = prefab;
            inSphere.targetVolume = Add<SphereCollider>(new Vector3(-10, 0, 0));
            inSphere.creationParent = inSphere.transform;
            CreateRandomPrefabAction atSpot = Add<CreateRandomPrefabAction>();
            atSpot.prefabs.Add(prefab);
            atSpot.targetTo = spot;
            CreateByGroupAction group = Add<CreateByGroupAction>();
            group.groups = new[] { new CreateByGroupAction.FillGroup { toCreate = new[] { prefab }, targets = slots } };
            OnKey(KeyCode.Space, inBox, inSphere, atSpot, group);
            Press(KeyCode.Space);
            GameObject[] made = Array.FindAll((GameObject[])Object.FindObjectsOfType(typeof(GameObject)), g => g.name == "crate(Clone)");
            Assert.Equal(5, made.Length);
            Assert.Single(made, g => inBox.targetVolume.bounds.Contains(g.transform.position));
            Assert.Single(made, g => g.transform.parent == inSphere.transform && (g.transform.position - new Vector3(-10, 0, 0)).magnitude <= 0.5f);
            Assert.Single(made, g => g.transform.position == spot.position && g.transform.rotation == spot.rotation);
            Assert.Equal(2, Array.FindAll(made, g => g.transform.parent != null && Array.IndexOf(slots, g.transform.parent) >= 0 && g.transform.localPosition == Vector3.zero).Length);
        }

        [Fact]
        public void CreateByGroupDropsAnEmptySlotAndStopsWhenNoSlotIsLeft()
        {
            GameObject prefab = new GameObject("crate");
            EngineLoop.MarkPrefab(prefab);
            Transform slot = Add<Transform>();
            CreateByGroupAction group = Add<CreateByGroupAction>();
            for (int seed = 0; seed < 20; seed++)
            {
                UnityEngine.Random.InitState(seed);
                group.groups = new[] { new CreateByGroupAction.FillGroup { toCreate = new[] { prefab }, targets = new[] { null, slot } } };
                group.DoAction();
            }
            Assert.Equal(20, slot.childCount);
        }

        [Fact]
        public void M17_WalkerMovesAndLooksUntilTheKeypadTakesOverAndTheTrailEmitsBySpacing()
        {
            FPSController walker = null;
            EnterNumpadEntry pad = null;
            Collider key = null;
            ParticleEmitter emitter = null;
            EmitterSetDistance trail = null;
            EngineLoop.Build(() =>
            {
                walker = Add<CharacterController>().gameObject.AddComponent<FPSController>();
                walker.cameraTransform = new GameObject("eye").transform;
                walker.cameraTransform.parent = walker.transform;
                pad = Add<EnterNumpadEntry>();
                pad.fpsCont = walker;
                key = Add<BoxCollider>();
                key.enabled = false;
                pad.numbers = new[] { key };
                trail = Add<EmitterSetDistance>();
                trail.emitter = emitter = Add<ParticleEmitter>();
                trail.between = 1f;
            });
            Input.SetAxis("Horizontal", 1f);
            Input.SetAxis("Mouse Y", 1f);
            Frames(5);
            Assert.Equal(1f, walker.transform.position.x, 4);
            Assert.True(walker.transform.position.y < 0);
            Assert.Equal(310f, walker.cameraTransform.localEulerAngles.x, 3);
            walker.gameObject.tag = "Player";
            EngineLoop.Send(pad.gameObject, "OnTriggerEnter", walker.GetComponent<Collider>());
            Press(KeyCode.E);
            Frames(1);
            Assert.True(key.enabled);
            Assert.False(walker.enabled);
            for (int i = 0; i < 20; i++)
            {
                trail.transform.position += new Vector3(0.5f, 0, 0);
                Frames(1);
            }
            Assert.Equal(9, emitter.emitCalls);
            Near(new Vector3(9, 0, 0), emitter.transform.position);
        }

        [Fact]
        public void M18_AchievementsReportTheirProgressThroughSocial()
        {
            EngineLoop.Build(() => Add<UnitySocial>().idPrefix = "com.climb.");
            IncremetaryAchievement heights = new IncremetaryAchievement();
            heights.Assign(new PlatformAchievement { id = "com.climb.heights", percentCompleted = 43 }, new AchievementType { amountToAimFor = 10 });
            heights.IncrementBy(2);
            heights.Poll();
            BooleanAchievement first = new BooleanAchievement();
            first.Assign(new PlatformAchievement { id = "com.climb.first" });
            first.Complete();
            Achievement streak = new Achievement();
            streak.Assign(new PlatformAchievement { id = "com.climb.streak" });
            streak.AddPercentage(25);
            streak.Poll();
            Assert.Equal(63.0, Social.reportedProgress["heights"], 6);
            Assert.Equal(100.0, Social.reportedProgress["first"]);
            Assert.Equal(25.0, Social.reportedProgress["streak"]);
        }
    }
}
