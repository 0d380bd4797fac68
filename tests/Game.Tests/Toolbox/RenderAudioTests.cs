/*
 * Checks the camera, light, audio, animation, mesh, particle and renderer performers. Each test
 * makes engine objects, adds performers to the object returned by Linked with the listed
 * components as targets, advances frames and reads the components back. Then links a Logger to a
 * performer, and whether its "Log: ..." message reaches Debug.Messages shows whether and when that
 * performer let its links run. Performers with a duration, such as fades, transitions and
 * animation playback, are sampled midway and again after enough frames to finish. Several tests
 * add performers in an order the assertions depend on, such as copying a camera only after
 * changing it.
 */
using Galnenix;
using Galnenix.Logic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxRenderAudioTests : ToolboxTest
    {
        [Fact]
        public void CameraPerformersChangeRenderCopyAndFadeTheLinkedCameras()
        {
            Camera camera = new GameObject("camera").AddComponent<Camera>();
            Camera copy = new GameObject("copy").AddComponent<Camera>();
            Shader shader = new Shader("Replacement");
            Cubemap cubemap = new Cubemap(64, TextureFormat.RGB24, false);
            RenderTexture texture = new RenderTexture(256, 128, 16);
            // The distances array is checked by reference, so the camera is expected to keep this
            // very array.
            float[] distances = new float[32];
            GameObject p = Linked();
            // Set writes the named member, here fieldOfView, on the performer that Add returns.
            Set(Add<ChangeCameraFieldOfView>(p, camera), "fieldOfView", 45f);
            Add<ChangeCameraNearClipPlane>(p, camera).NearClipPlane = 0.5f;
            Add<ChangeCameraFarClipPlane>(p, camera).NearClipPlane = 200f;
            Add<ChangeCameraBackgroundColor>(p, camera).Color = Color.red;
            Add<ChangeCameraClearFlags>(p, camera).CameraClearFlags = CameraClearFlags.SolidColor;
            Add<ChangeCameraCullingMask>(p, camera).CullingMask = 6;
            Add<ChangeCameraAspect>(p, camera).AspectRatio = 2f;
            Add<ChangeCameraRenderingPath>(p, camera).RenderingPath = RenderingPath.Forward;
            Add<ChangeCameraLayerCullDistances>(p, camera).LayerCullDistances = distances;
            Add<ChangeCameraTargetTexture>(p, camera).TargetTexture = texture;
            // The expected rect below is this pixel rectangle over the 256 by 128 target texture
            // set just before: 128/256 and 64/128 give 0.5 each.
            Add<ChangeCameraPixelRectangle>(p, camera).PixelRectangle = new Rect(0f, 0f, 128f, 64f);
            Add<ChangeCameraWorldToCameraMatrix>(p, camera).WorldToCameraMatrix = Matrix4x4.identity;
            // Targets both cameras; the copy's replacement shader is cleared again by
            // ResetCameraReplacementShader added later, so only camera keeps it.
            ReplaceCameraShader replace = Add<ReplaceCameraShader>(p, camera, copy);
            replace.Shader = shader;
            replace.ReplacementTag = "RenderType";
            Add<RenderCamera>(p, camera);
            RenderCameraWithShader renderWithShader = Add<RenderCameraWithShader>(p, camera);
            renderWithShader.Shader = shader;
            CameraRenderToCubemap toCubemap = Add<CameraRenderToCubemap>(p, camera);
            toCubemap.Cubemap = cubemap;
            toCubemap.FaceMask = 63;
            // Copying comes after all the changes to camera, which is why copy is expected to take
            // the red background and the far clip plane of 200.
            Add<CopyCameraFrom>(p, copy).CameraToCopyFrom = camera;
            // The reset comes after the copy, so copy's matrix is expected to differ from the
            // identity it would otherwise take from camera.
            Add<ResetWorldToCameraMatrix>(p, copy);
            Add<ResetCameraReplacementShader>(p, copy);
            Set(Add<TransitionFieldOfView>(p, copy), "fieldOfView", 30f);
            // FadeCameraBlack is added straight to p, not through Add, since it has no target; its
            // logger marks the end of the fade.
            Then(p.AddComponent<FadeCameraBlack>(), Logger("faded"));
            Frames(1);
            Assert.Equal(new[] { 45f, 0.5f, 200f, 2f }, new[] { camera.fieldOfView, camera.nearClipPlane, camera.farClipPlane, camera.aspect });
            Assert.Equal(Color.red, camera.backgroundColor);
            Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
            Assert.Equal(6, camera.cullingMask);
            Assert.Equal(RenderingPath.Forward, camera.renderingPath);
            Assert.Same(distances, camera.layerCullDistances);
            Assert.Same(texture, camera.targetTexture);
            Assert.Equal(new Rect(0f, 0f, 0.5f, 0.5f), camera.rect);
            Assert.Equal(Matrix4x4.identity, camera.worldToCameraMatrix);
            Assert.Same(shader, camera.replacementShader);
            Assert.Equal("RenderType", camera.replacementTag);
            // Counters kept by the engine camera confirm one plain render, one render with shader,
            // and the face mask 63 passed to the cubemap render.
            Assert.Equal(new[] { 1, 1, 63 }, new[] { camera.renderCount, camera.renderWithShaderCount, camera.lastCubemapFaceMask });
            Assert.Same(shader, camera.lastRenderShader);
            Assert.Same(cubemap, camera.lastCubemap);
            Assert.Equal(new[] { 30f, 200f }, new[] { copy.fieldOfView, copy.farClipPlane });
            Assert.Equal(Color.red, copy.backgroundColor);
            Assert.NotEqual(Matrix4x4.identity, copy.worldToCameraMatrix);
            Assert.Null(copy.replacementShader);
            // Five frames in all (one above plus four here): the fade's overlay, drawn on OnGUI,
            // is expected at alpha 0.5 and its link not yet run.
            Frames(4);
            EngineLoop.SendToAll("OnGUI");
            Assert.Equal(0.5f, GUI.drawnTextures[0].color.a, 3);
            Assert.DoesNotContain("Log: faded", Debug.Messages);
            // Thirteen frames in all: the fade is done and the logger has fired.
            Frames(8);
            Assert.Contains("Log: faded", Debug.Messages);
        }

        [Fact]
        public void FadeToBlackKeepsDrawingTheOverlayOnceDone()
        {
            GameObject p = Linked();
            p.AddComponent<FadeCameraBlack>();
            // After fourteen frames the fade is over, yet OnGUI still draws the overlay at full
            // alpha.
            Frames(14);
            EngineLoop.SendToAll("OnGUI");
            Assert.Equal(1f, GUI.drawnTextures[0].color.a, 3);
        }

        [Fact]
        public void LightPerformersSetTheLinkedLightsAndTransitionHoldsItsLinksUntilDone()
        {
            Light light = new GameObject("light").AddComponent<Light>();
            Light faded = new GameObject("faded").AddComponent<Light>();
            Texture2D cookie = new Texture2D(4, 4);
            GameObject p = Linked();
            Add<ChangeLightColor>(p, light).Color = Color.red;
            Add<ChangeLightRange>(p, light).Range = 25f;
            Add<ChangeLightSpotAngle>(p, light).Angle = 60f;
            Add<ChangeLightShadow>(p, light).LightShadows = LightShadows.Soft;
            Add<ChangeLightShadowStrength>(p, light).ShadowStrength = 0.4f;
            Add<ChangeLightCullingMask>(p, light).CullingMask = 5;
            Add<ChangeLightProjectedTexture>(p, light).Cookie = cookie;
            TransitionLightColor transition = Add<TransitionLightColor>(p, faded);
            transition.Color = Color.black;
            // The logger runs only after the transition ends, so its message is absent after six
            // frames and present after fourteen.
            Then(transition, Logger("dark"));
            Frames(6);
            // Midway the red channel is expected between 0.3 and 0.7, a range rather than an exact
            // value.
            Assert.InRange(faded.color.r, 0.3f, 0.7f);
            Assert.DoesNotContain("Log: dark", Debug.Messages);
            Assert.Equal(Color.red, light.color);
            // cullingMask is an int and is widened to float to sit in the same array.
            Assert.Equal(new[] { 25f, 60f, 0.4f, 5f }, new[] { light.range, light.spotAngle, light.shadowStrength, light.cullingMask });
            Assert.Equal(LightShadows.Soft, light.shadows);
            Assert.Same(cookie, light.cookie);
            Frames(8);
            Assert.Equal(Color.black, faded.color);
            Assert.Contains("Log: dark", Debug.Messages);
        }

        [Fact]
        public void EmptyOrDestroyedTargetFailsThePerformerButLiveTargetsChange()
        {
            Light gone = new GameObject("gone").AddComponent<Light>();
            // Destroy takes effect at the end of the frame, so one frame passes before gone is
            // used as a destroyed target.
            Object.Destroy(gone.gameObject);
            Frames(1);
            Light light = new GameObject("light").AddComponent<Light>();
            GameObject p = Linked();
            // The targets are a null, a destroyed light and a live one; the first two fail the
            // performer, yet the live light still gets the range.
            ChangeLightRange broken = Add<ChangeLightRange>(p, null, gone, light);
            broken.Range = 7f;
            Then(broken, Logger("broken went on"));
            Frames(1);
            Assert.Equal(7f, light.range);
            // No message at all: the failed performer keeps its logger from running.
            Assert.Empty(Debug.Messages);
        }

        [Fact]
        public void AudioPerformersPlayPauseStopAndSetTheLinkedSources()
        {
            AudioClip clip = new AudioClip("music", 10f);
            AudioClip shot = new AudioClip("shot", 0.5f);
            AudioSource music = new GameObject("music").AddComponent<AudioSource>();
            AudioSource paused = new GameObject("paused").AddComponent<AudioSource>();
            AudioSource stopped = new GameObject("stopped").AddComponent<AudioSource>();
            // paused and stopped start playing the clip two seconds in, so pausing and stopping
            // have something to act on.
            foreach (AudioSource playing in new[] { paused, stopped })
            {
                playing.clip = clip;
                playing.Play();
                playing.time = 2f;
            }
            GameObject p = Linked();
            Set(Add<ChangeAudioSourceClip>(p, music), "audioClip", clip);
            Add<PlayAudioSource>(p, music);
            Set(Add<ChangeAudioSourceTime>(p, music), "time", 3f);
            Set(Add<ChangeAudioSourcePitch>(p, music), "pitch", 2f);
            Add<PlayOneShotAudio>(p, music).AudioClipToPlay = shot;
            Set(Add<ChangeAudioSourceVolume>(p, music), "volume", 0.5f);
            Set(Add<ChangeAudioSourcePriority>(p, music), "priority", 10);
            Set(Add<ChangeAudioSourceSpread>(p, music), "spread", 90f);
            Set(Add<ChangeAudioSourceMinDistance>(p, music), "minDistance", 2f);
            Set(Add<ChangeAudioSourceMaxDistance>(p, music), "maxDistance", 50f);
            // Set by the name panLevel, the value is read back from spatialBlend below.
            Set(Add<ChangeAudioSourcePanLevel>(p, music), "panLevel", 0.75f);
            Set(Add<ChangeAudioSourceVelocityUpdateMode>(p, music), "velocityUpdateMode", AudioVelocityUpdateMode.Fixed);
            Add<ToggleAudioSourceMute>(p, music);
            Add<ToggleAudioSourceLoop>(p, music).Toggle = ToggleType.On;
            Add<ToggleAudioSourcePlayOnAwake>(p, music).Toggle = ToggleType.Off;
            Add<ToggleAnimationBypassEffects>(p, music);
            // 44100 samples is expected to read back as 1 second, replacing the 2 seconds set
            // above, before the source is paused.
            Set(Add<ChangeAudioSourceTimeSamples>(p, paused), "timeSamples", 44100);
            Add<PauseAudioSource>(p, paused);
            Add<StopAudioSource>(p, stopped);
            Frames(1);
            Assert.True(music.isPlaying);
            Assert.Same(clip, music.clip);
            // Expected 3.2, not 3: the source is playing, so its time moves on from the set value
            // within the frame.
            Assert.Equal(3.2f, music.time, 3);
            // The one-shot is recorded by the engine source in playedOneShots; the source's clip
            // stays clip.
            Assert.Equal(new[] { shot }, music.playedOneShots);
            Assert.Equal(new[] { 0.5f, 10f, 90f, 2f, 50f, 0.75f }, new[] { music.volume, music.priority, music.spread, music.minDistance, music.maxDistance, music.spatialBlend });
            Assert.Equal(AudioVelocityUpdateMode.Fixed, music.velocityUpdateMode);
            // Mute was toggled in its default mode, loop forced On and play-on-awake forced Off.
            Assert.True(music.mute && music.loop && music.bypassEffects && !music.playOnAwake);
            Assert.False(paused.isPlaying || stopped.isPlaying);
            Assert.Equal(1f, paused.time, 3);
            // Stopping resets the time to 0, whereas pausing keeps the 1 second set through
            // timeSamples.
            Assert.Equal(0f, stopped.time);
        }

        [Fact]
        public void AnimationPerformersAddRemovePlayBlendAndSetTheLinkedAnimations()
        {
            AnimationClip walk = new AnimationClip("walk", 1f);
            AnimationClip run = new AnimationClip("run", 2f);
            Animation animation = new GameObject("animated").AddComponent<Animation>();
            Animation synced = new GameObject("synced").AddComponent<Animation>();
            foreach (Animation target in new[] { animation, synced })
            {
                target.AddClip(walk, "walk");
                target.AddClip(run, "run");
            }
            // run is added a second time under the name old, only on animation, for
            // RemoveAnimationClip to take away.
            animation.AddClip(run, "old");
            synced.Play("walk");
            synced.Blend("run");
            // walk sits at 0.5 of its 1 second length and both speeds are 0, so the frame does not
            // move them and the sync has a fixed reference.
            synced["walk"].time = 0.5f;
            synced["walk"].speed = synced["run"].speed = 0f;
            GameObject p = Linked();
            // The expected length of 0.5 for sprint, against run's 2, shows LastFrame = 30 cutting
            // the added clip short.
            Add<AddAnimationClip>(p, animation).AnimationClipsToUse = new[] { new AnimationClipHolder { AnimationClip = run, Name = "sprint", LastFrame = 30 } };
            // RemoveAnimationClip takes its Animation as a field rather than as a target through
            // Add.
            RemoveAnimationClip remove = p.AddComponent<RemoveAnimationClip>();
            remove.Animation = animation;
            remove.ClipsToRemove = new[] { "old" };
            Add<ChangeDefaultAnimation>(p, animation).AnimationClip = walk;
            Add<PlayAnimation>(p, animation).AnimationsToUse = new[] { new PlayableAnimation { Name = "walk" } };
            Add<BlendAnimation>(p, animation).AnimationsToUse = new[] { new BlendableAnimation { AnimationName = "run", TargetWeight = 0.5f, FadeLength = 0.3f } };
            ChangeAnimationStateSpeed speed = p.AddComponent<ChangeAnimationStateSpeed>();
            // This performer's members are set by name: the Animation, the state names and the
            // speed.
            Set(speed, "AnimationsToUse", animation);
            Set(speed, "animationNames", new[] { "walk" });
            Set(speed, "speed", 2f);
            p.AddComponent<SyncAnimationLayer>().Animation = synced;
            Add<ToggleAnimationAnimatePhysics>(p, animation);
            Add<ToggleAnimationPlayAutomatically>(p, animation).Toggle = ToggleType.Off;
            Frames(1);
            Assert.Equal(0.5f, animation["sprint"].length, 3);
            Assert.Null(animation["old"]);
            Assert.Same(walk, animation.clip);
            // walk is expected at 0.2 after one frame, advanced by playing at the speed of 2 set
            // above.
            Assert.Equal(0.2f, animation["walk"].time, 3);
            Assert.Equal(0.5f, animation["run"].weight);
            // run's normalized time is expected to follow walk's 0.5 / 1 = 0.5, which for its 2
            // second length means 1 second in.
            Assert.Equal(0.5f, synced["run"].normalizedTime, 3);
            Assert.True(animation.animatePhysics);
            Assert.False(animation.playAutomatically);
        }

        [Fact]
        public void PlayAnimationHoldsItsLinksForTheClipLengthAndFailsForAMissingClip()
        {
            Animation animation = new GameObject("animated").AddComponent<Animation>();
            animation.AddClip(new AnimationClip("jump", 1f), "jump");
            GameObject p = Linked();
            PlayAnimation jump = Add<PlayAnimation>(p, animation);
            jump.AnimationsToUse = new[] { new PlayableAnimation { Name = "jump" } };
            Then(jump, Logger("landed"));
            // The second PlayAnimation names a clip the Animation lacks, so it fails and its
            // logger never runs.
            PlayAnimation missing = Add<PlayAnimation>(p, animation);
            missing.AnimationsToUse = new[] { new PlayableAnimation { Name = "missing" } };
            Then(missing, Logger("missing went on"));
            // After five frames jump, 1 second long, is still playing and its link waits.
            Frames(5);
            Assert.True(animation["jump"].enabled);
            Assert.DoesNotContain("Log: landed", Debug.Messages);
            // Twelve frames in all: the clip has ended, and only then does the logger run.
            Frames(7);
            Assert.False(animation.isPlaying);
            Assert.Contains("Log: landed", Debug.Messages);
            Assert.DoesNotContain("Log: missing went on", Debug.Messages);
        }

        [Fact]
        public void MeshPerformersSetCombineAndRecalculateTheLinkedMeshes()
        {
            Mesh mesh = new Mesh();
            Mesh combined = new Mesh();
            Vector3[] quad = { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(1f, 1f, 0f) };
            Vector3[] normals = { Vector3.back, Vector3.back, Vector3.back, Vector3.back };
            Vector2[] uv = { Vector2.zero, new Vector2(1f, 0f), new Vector2(0f, 1f), Vector2.one };
            Color[] colors = { Color.red, Color.green, Color.blue, Color.white };
            GameObject p = Linked();
            Add<ChangeMeshVertices>(p, mesh).Vertices = quad;
            // Two triangles over the four quad vertices, in the order the assertion expects back.
            Add<ChangeMeshTriangles>(p, mesh).Triangles = new[] { 0, 2, 1, 1, 2, 3 };
            Add<ChangeMeshNormals>(p, mesh).Normals = normals;
            Add<ChangeMeshUV>(p, mesh).UV = uv;
            Add<ChangeSecondUV>(p, mesh).UV = uv;
            Add<ChangeMeshColors>(p, mesh).Colors = colors;
            Add<ChangeMeshBoneWeights>(p, mesh).BoneWeights = new BoneWeight[4];
            Add<ChangeBindPoses>(p, mesh).BindPoses = new[] { Matrix4x4.identity };
            Add<OptimizeMesh>(p, mesh);
            // One CombineInstance of the 4-vertex quad moved 5 along z, so combined is expected to
            // hold 4 vertices.
            Add<CombineMeshes>(p, combined).CombineInstance = new[] { new CombineInstance { mesh = mesh, transform = Matrix4x4.TRS(new Vector3(0f, 0f, 5f), Quaternion.identity, Vector3.one) } };
            // This replaces the combined triangles with a single one, as the assertion expects.
            Add<ChangeTriangleListForSubmesh>(p, combined).Triangles = new[] { 0, 1, 2 };
            Add<RecalculateNormalsOfMesh>(p, combined);
            // Bounds are set on both meshes, but RecalculateBoundsOfMesh then runs on combined, so
            // the set size is checked only on mesh.
            Add<ChangeMeshBounds>(p, mesh, combined).Bounds = new Galnenix.Bounds { Size = new Vector3(10f, 10f, 10f) };
            Add<RecalculateBoundsOfMesh>(p, combined);
            Frames(1);
            Assert.Equal(quad, mesh.vertices);
            Assert.Equal(new[] { 0, 2, 1, 1, 2, 3 }, mesh.triangles);
            Assert.Equal(normals, mesh.normals);
            Assert.Equal(uv, mesh.uv);
            Assert.Equal(uv, mesh.uv2);
            Assert.Equal(colors, mesh.colors);
            Assert.Equal(4, mesh.boneWeights.Length);
            Assert.Single(mesh.bindposes);
            Assert.Equal(new Vector3(10f, 10f, 10f), mesh.bounds.size);
            Assert.Equal(4, combined.vertices.Length);
            Assert.Equal(new[] { 0, 1, 2 }, combined.triangles);
        }

        [Fact]
        public void ParticlePerformersEmitClearSimulateAndSetTheLinkedEmitters()
        {
            ParticleEmitter emitter = new GameObject("emitter").AddComponent<ParticleEmitter>();
            ParticleEmitter parent = new GameObject("parent").AddComponent<ParticleEmitter>();
            ParticleEmitter child = new GameObject("child").AddComponent<ParticleEmitter>();
            child.transform.parent = parent.transform;
            // parent starts with 5 particles so that ClearParticles has something to clear.
            parent.Emit(5);
            GameObject p = Linked();
            Add<ToggleParticleEmitterEmit>(p, emitter);
            Add<ChangeParticleEmitterMinEmission>(p, emitter).MinEmission = 2f;
            Add<ChangeParticleEmitterMaxEmission>(p, emitter).MaxEmission = 4f;
            Add<ChangeParticleEmitterMinSize>(p, emitter).MinSize = 0.2f;
            Add<ChangeParticleEmitterMaxSize>(p, emitter).MaxSize = 0.3f;
            Add<ChangeParticleEmitterLocalVelocity>(p, emitter).Velocity = Vector3.up;
            Add<ChangeParticleEmitterWorldVelocity>(p, emitter).WorldVelocity = Vector3.right;
            Add<ChangeParticleEmitterRandomVelocity>(p, emitter).Velocity = Vector3.one;
            Add<ChangeParticleEmitterRandomAngularVelocity>(p, emitter).AngularVelocity = 15f;
            Add<ChangeParticleEmitterVelocityScale>(p, emitter).EmitterVelocityScale = 0.5f;
            Add<ToggleParticleEmitterRandomRotation>(p, emitter);
            Add<ToggleParticleEmitterUseWorldSpace>(p, emitter);
            // One Particle emitted, checked below as a count of 1.
            Add<EmitParticles>(p, emitter).Particle = new Particle { Energy = 5f };
            Add<SimulateParticles>(p, emitter).Time = 0.5f;
            Add<ClearParticles>(p, parent);
            ToggleParticleEmitterEnable enable = Add<ToggleParticleEmitterEnable>(p, parent);
            // With recursion on, disabling parent also reaches child.
            enable.AffectChildrenRecursively = true;
            Frames(1);
            Assert.Equal(new[] { 2f, 4f, 0.2f, 0.3f, 15f, 0.5f }, new[] { emitter.minEmission, emitter.maxEmission, emitter.minSize, emitter.maxSize, emitter.rndAngularVelocity, emitter.emitterVelocityScale });
            Assert.Equal(new[] { Vector3.up, Vector3.right, Vector3.one }, new[] { emitter.localVelocity, emitter.worldVelocity, emitter.rndVelocity });
            // The three toggles run in default mode; the expected values show emit and
            // useWorldSpace ending false and rndRotation true.
            Assert.True(!emitter.emit && emitter.rndRotation && !emitter.useWorldSpace);
            Assert.Equal(1, emitter.particleCount);
            Assert.Equal(0.5f, emitter.simulatedTime);
            Assert.Equal(0, parent.particleCount);
            Assert.False(parent.enabled || child.enabled);
        }

        [Fact]
        public void RendererAndMaterialPerformersSetTheLinkedMaterialsAndRenderers()
        {
            Material material = new Material(Shader.Find("Diffuse"));
            Material faded = new Material(Shader.Find("Diffuse"));
            MeshRenderer renderer = new GameObject("renderer").AddComponent<MeshRenderer>();
            MeshRenderer child = new GameObject("child").AddComponent<MeshRenderer>();
            child.transform.parent = renderer.transform;
            Texture2D texture = new Texture2D(2, 2);
            GameObject p = Linked();
            Add<ChangeMaterialColor>(p, material).Color = Color.red;
            Add<ChangeMainTexture>(p, material).TextureToSwapWith = texture;
            Add<ChangeMainTextureOffset>(p, material).Offset = new Vector2(0.5f, 0.25f);
            Add<ChangeShaderByName>(p, material).ShaderName = "Unlit";
            Add<ChangeLightmapIndex>(p, renderer).LightMapIndex = 3;
            ChangeLightmapTilingOffset tiling = Add<ChangeLightmapTilingOffset>(p, renderer);
            tiling.Scale = new Vector2(2f, 2f);
            // Only x and y of the offset are used: the expected lightmapScaleOffset packs scale
            // then offset as (2, 2, 0.1, 0.2).
            tiling.Offset = new Vector3(0.1f, 0.2f, 0f);
            Add<RendererEnableToggle>(p, renderer).AffectChildrenRecursively = true;
            TransitionMaterialColor transition = Add<TransitionMaterialColor>(p, faded);
            transition.Color = Color.black;
            Frames(1);
            Assert.Equal(Color.red, material.color);
            Assert.Same(texture, material.mainTexture);
            Assert.Equal(new Vector2(0.5f, 0.25f), material.mainTextureOffset);
            Assert.Equal("Unlit", material.shader.name);
            Assert.Equal(3, renderer.lightmapIndex);
            Assert.Equal(new Vector4(2f, 2f, 0.1f, 0.2f), renderer.lightmapScaleOffset);
            Assert.False(renderer.enabled || child.enabled);
            // After one frame faded is still white; after thirteen frames in all it has reached
            // black.
            Assert.Equal(Color.white, faded.color);
            Frames(12);
            Assert.Equal(Color.black, faded.color);
        }

        [Fact]
        public void RendererEnableToggleReachesRenderersBelowAChildWithoutOne()
        {
            MeshRenderer renderer = new GameObject("renderer").AddComponent<MeshRenderer>();
            Transform group = new GameObject("group").transform;
            group.parent = renderer.transform;
            MeshRenderer leaf = new GameObject("leaf").AddComponent<MeshRenderer>();
            leaf.transform.parent = group;
            // group has no renderer of its own, and the toggle is still expected to reach leaf
            // below it.
            Add<RendererEnableToggle>(Linked(), renderer).AffectChildrenRecursively = true;
            Frames(1);
            Assert.False(renderer.enabled || leaf.enabled);
        }
    }
}
