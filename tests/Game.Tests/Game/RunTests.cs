/*
 * Drives the game scene as a player would, using simulated input and frame steps, and checks each
 * part of a run: launch, steering, bounces, breaking platforms, platforms added and culled, traps
 * and pick-ups, and enemies. GamePlayTest supplies the shared moves. Tap presses and releases the
 * mouse at a viewport point, Launch taps the start button, Climb raises the player in half-unit
 * steps, Fall waits for the top of a jump, and Touch sends a trigger message the way physics
 * would. Each test first builds its own scene with GameScene.Build, because the helpers find the
 * player among the scene's objects.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game scene of the example, driven as a player does; shared by the game's test classes.
    public abstract class GamePlayTest : EngineTest
    {
        /// <summary>
        /// Finds the scene's PlayerControls and returns its Rigidbody. The lookup happens on every
        /// call, so it still works after a new game replaces the player object.
        /// </summary>
        protected static Rigidbody Player()
        {
            return ((PlayerControls)Object.FindObjectOfType(typeof(PlayerControls))).GetComponent<Rigidbody>();
        }

        /// <summary>
        /// x and y are viewport fractions from 0 to 1. The press and the release each get their own
        /// frame, so code that polls the button sees both the down state and the up state.
        /// </summary>
        protected static void Tap(Camera cam, float x, float y)
        {
            Input.mousePosition = cam.ViewportToScreenPoint(new Vector3(x, y, 0f));
            Input.SetMouseButton(0, true);
            Frames(1);
            Input.SetMouseButton(0, false);
            Frames(1);
        }

        // A tap on the start button; returns the player once the first jump has thrown it up.
        protected static Rigidbody Launch(GameScene.Parts s)
        {
            // The first frame lets the scene's startup code run before the tap. The tap at
            // viewport (0.5, 0.2) is where M6 expects the start button.
            Frames(1);
            Tap(s.Camera, 0.5f, 0.2f);
            // Five frames let the first jump lift the player, so callers get a body that is
            // already rising.
            Frames(5);
            return Player();
        }

        // The player climbs half a unit a frame, as bounces would carry it.
        protected static void Climb(float height)
        {
            // The 1e-3 slack keeps float rounding from adding a step. Climb(3f) makes exactly six
            // steps of 0.5, and a height that is not a multiple of 0.5 rounds up to the next half
            // unit.
            for (float done = 0f; done < height - 1e-3f; done += 0.5f)
            {
                // Moving the transform directly gives an exact height change. The frame after each
                // step lets the camera, score and spawners react to the new height.
                Player().transform.position += new Vector3(0f, 0.5f, 0f);
                Frames(1);
            }
        }

        /// <summary>
        /// Steps frames until the vertical speed turns negative, which means the player has passed
        /// its peak. This needs gravity acting on the body, because a speed of exactly zero also
        /// keeps it waiting.
        /// </summary>
        protected static void Fall(Rigidbody player)
        {
            while (player.velocity.y >= 0f)
            {
                Frames(1);
            }
        }

        // The trigger contact that physics reports when the player's body meets the target.
        protected static void Touch(Component target, Rigidbody player, string message = "OnTriggerEnter")
        {
            // Passes the player's SphereCollider to the target's trigger handler, so a landing,
            // pick-up or hit happens without placing bodies for physics. Pass OnTriggerStay to
            // replay a contact that continues.
            EngineLoop.Send(target.gameObject, message, player.GetComponent<SphereCollider>());
        }
    }

    public class GameRunTests : GamePlayTest
    {
        [Fact]
        public void M6_NewGameSetsUpTheRunAndATapOnTheStartButtonLaunchesThePlayer()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Player();
            Transform button = ((MoveToScreen)Object.FindObjectOfType(typeof(MoveToScreen))).transform;
            // The start button is expected 0.1 above viewport (0.5, 0.2) at depth 10 from the
            // camera. The player is expected playerStartOffset above the button, at z 100.
            Near(s.Camera.ViewportToWorldPoint(new Vector3(0.5f, 0.2f, 10f)) + new Vector3(0f, 0.1f, 0f), button.position);
            Near(new Vector3(0f, button.position.y + s.Game.playerStartOffset, 100f), player.position);
            // The newest loaded platform must already reach the bottom of the view before the run
            // starts.
            Assert.True(s.Platforms.loadedPlatformList[s.Platforms.loadedPlatformList.Count - 1].thisTrans.position.y >= s.Camera.ViewportToWorldPoint(Vector3.zero).y);
            Assert.Equal(3, s.Game.GetLives);
            Assert.Equal(3, s.Interface.GetHeartCount());
            float startY = player.position.y;
            Launch(s);
            Assert.True(s.Game.gameRunning);
            // Unity's overloaded == treats a destroyed object as null, so this checks that the
            // launch destroyed the start button.
            Assert.True(button == null);
            Assert.True(player.useGravity && player.velocity.y > 0f && player.position.y > startY);
            // Debug.Messages holds the logged messages; no message may start with "Exception".
            Assert.DoesNotContain(Debug.Messages, m => m.StartsWith("Exception"));
        }

        [Fact]
        public void M7_KeysAndTiltSteerThePlayerWhoFacesTheWayAndJumpsSideways()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            // The test adds FaceDirection and wires in the body and a bare image transform, so the
            // image's turning can be read directly.
            FaceDirection face = player.gameObject.AddComponent<FaceDirection>();
            face.thisRidge = player;
            face.image = new GameObject("Image").transform;
            Input.SetKey(KeyCode.D, true);
            Frames(2);
            Assert.Equal(1f, player.velocity.x);
            Assert.True(face.image.rotation.y > 0f);
            // Holding A and D together cancels to a speed of 0. Releasing D leaves A alone, which
            // gives -1 and turns the image back to rotation y 0.
            Input.SetKey(KeyCode.A, true);
            Frames(1);
            Assert.Equal(0f, player.velocity.x);
            Input.SetKey(KeyCode.D, false);
            Frames(2);
            Assert.Equal(-1f, player.velocity.x);
            Assert.Equal(0f, face.image.rotation.y);
            // On Android, tilt steers the player. An x tilt of 0.3 gives a speed of 2.4, but a
            // tilt of 0.9 ends at 4 by the time the player falls, so the tilt speed is limited.
            Application.platform = RuntimePlatform.Android;
            Input.acceleration = new Vector3(0.3f, 0f, 0f);
            Frames(1);
            Assert.Equal(2.4f, player.velocity.x, 4);
            Input.acceleration = new Vector3(0.9f, 0f, 0f);
            Fall(player);
            Assert.Equal(4f, player.velocity.x);
            // Landing on the first platform while moving sideways makes the player play JumpSide
            // within five frames.
            Touch(s.Platforms.loadedPlatformList[0], player);
            Frames(5);
            Assert.Equal("JumpSide", player.GetComponent<TextureSwapAnimation>().GetCurrentPlayingAnimationName());
        }

        [Fact]
        public void M7_AnAnimationPlayedOnceStopsOnItsLastFrame()
        {
            // Two 1x1 textures serve as frames that can be told apart. finished collects each
            // animation name the component reports when it completes.
            Texture[] frames = { new Texture2D(1, 1), new Texture2D(1, 1) };
            List<string> finished = new List<string>();
            TextureSwapAnimation swap = null;
            EngineLoop.Build(() =>
            {
                swap = new GameObject("Sprite").AddComponent<TextureSwapAnimation>();
                swap.targetRenderer = swap.gameObject.AddComponent<MeshRenderer>();
                TextureSwapAnimation.AnimationData wave = new TextureSwapAnimation.AnimationData { name = "Wave", playOnStart = true, playOnOnce = true, fps = 10f };
                wave.frames = new[] { new TextureSwapAnimation.AnimationData.Frame { frame = frames[0] }, new TextureSwapAnimation.AnimationData.Frame { frame = frames[1] } };
                swap.animations = new[] { wave };
                swap.finishedPlayingAnimation += finished.Add;
            });
            // After nine frames the play-once animation must be showing its second frame, and its
            // completion must have been reported exactly once.
            Frames(9);
            Assert.Same(frames[1], swap.targetRenderer.material.mainTexture);
            Assert.Equal(new[] { "Wave" }, finished);
        }

        /// <summary>
        /// kind indexes the generator's possiblePlatforms. Kinds 0 and 2 bounce at 7, and kind 1
        /// bounces at 14.
        /// </summary>
        [Theory]
        [InlineData(0, 7f)]
        [InlineData(1, 14f)]
        [InlineData(2, 7f)]
        public void M7_AFallingPlayerBouncesOffEachPlatformKindAtItsForce(int kind, float force)
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            // A fresh platform of the given kind is generated, and its child BoxCollider is the
            // trigger the player lands on.
            Collider trigger = s.Generator.GeneratePlatform(s.Generator.possiblePlatforms[kind].platform).GetComponentInChildren<BoxCollider>();
            // A touch while the player is still rising does not stop the upward speed.
            Touch(trigger, player);
            Assert.True(player.velocity.y > 0f);
            Fall(player);
            // A touch while falling zeroes the vertical speed at once. The platform's force is
            // applied on the next frame, and the Landing animation plays.
            Touch(trigger, player);
            Assert.Equal(0f, player.velocity.y);
            Frames(1);
            Assert.Equal(force, player.velocity.y);
            Assert.Equal("Landing", player.GetComponent<TextureSwapAnimation>().GetCurrentPlayingAnimationName());
        }

        [Fact]
        public void M7_ABreakingPlatformBouncesOnceThenFadesAndIsRemoved()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            Platform platform = s.Generator.GeneratePlatform(s.BreakingPlatform);
            Fall(player);
            Touch(platform, player);
            Frames(1);
            // The first landing on a breaking platform bounces at 7, like a normal platform.
            Assert.Equal(7f, player.velocity.y);
            Fall(player);
            // The second landing gives no bounce. Within six frames the platform has left
            // loadedPlatformList and been destroyed.
            Touch(platform, player);
            Assert.True(player.velocity.y < 0f);
            Frames(6);
            Assert.DoesNotContain(platform, s.Platforms.loadedPlatformList);
            Assert.True(platform == null);
        }

        [Fact]
        public void M8_PlatformsAreAddedAboveTheRisingViewAndCulledBelowIt()
        {
            GameScene.Parts s = GameScene.Build();
            // first is kept so the test can later check that climbing destroyed it once it fell
            // below the view.
            Platform first = s.Platforms.loadedPlatformList[0];
            GameObject ground = new GameObject("FirstPlatform");
            ground.transform.position = new Vector3(0f, -4f, 100f);
            // The hider watches a separate ground object placed at y -4, within view at the start.
            DisableFirstPlatformOffCamera hider = new GameObject("Hider").AddComponent<DisableFirstPlatformOffCamera>();
            hider.target = ground.transform;
            hider.cam = s.Camera;
            Frames(1);
            Assert.True(ground.active);
            Climb(10f);
            List<Platform> list = s.Platforms.loadedPlatformList;
            Assert.True(first == null && !ground.active);
            // The top platform must lie within 3 of the view's top edge, and the bottom one no
            // more than 0.19 below the view's bottom. Each platform must be at least a unit above
            // the one before it, so the list runs from bottom to top.
            Assert.True(list[list.Count - 1].thisTrans.position.y > s.Camera.ViewportToWorldPoint(new Vector3(0f, 1f, 0f)).y - 3f);
            Assert.True(list[0].thisTrans.position.y >= s.Camera.ViewportToWorldPoint(Vector3.zero).y - 0.19f);
            for (int i = 1; i < list.Count; i++)
            {
                Assert.True(list[i].thisTrans.position.y - list[i - 1].thisTrans.position.y >= 1f);
            }
        }

        [Fact]
        public void M8_TheFirstPlatformIsHiddenOnlyOnceItIsItsOffsetBelowTheView()
        {
            GameScene.Parts s = GameScene.Build();
            GameObject ground = new GameObject("FirstPlatform");
            DisableFirstPlatformOffCamera hider = new GameObject("Hider").AddComponent<DisableFirstPlatformOffCamera>();
            hider.target = ground.transform;
            hider.cam = s.Camera;
            float bottom = s.Camera.ViewportToWorldPoint(Vector3.zero).y;
            // The ground is placed 0.5 above, 0.5 below and 1.5 below the view's bottom. It stays
            // active only while that distance is less than hider.offset, whatever value the offset
            // holds.
            foreach (float below in new[] { -0.5f, 0.5f, 1.5f })
            {
                ground.transform.position = new Vector3(0f, bottom - below, 100f);
                Frames(1);
                Assert.Equal(below < hider.offset, ground.active);
            }
        }

        [Fact]
        public void M8_TheTrapSnapsOnceAndPickUpsGiveALifeAndABoost()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            List<Platform> platforms = s.Platforms.loadedPlatformList;
            Fall(player);
            // The trap is placed on the lowest loaded platform once the player is falling. The
            // call must report success.
            Assert.True(platforms[0].CreateSurfaceObject(s.TrapPrefab, 0.5f));
            OnceTrap trap = platforms[0].GetComponentInChildren<OnceTrap>();
            // The first contact with the trap bounces the player at 7 and costs one life, which
            // also removes one heart.
            Touch(trap, player);
            Assert.Equal(7f, player.velocity.y);
            Assert.Equal(2, s.Game.GetLives);
            Assert.Equal(2, s.Interface.GetHeartCount());
            Fall(player);
            // A repeated contact, reported as OnTriggerStay, gives no bounce and costs no further
            // life.
            Touch(trap, player, "OnTriggerStay");
            Assert.True(player.velocity.y < 0f);
            Assert.Equal(2, s.Game.GetLives);
            platforms[1].CreateSurfaceObject(s.HealthPrefab, 0.5f);
            HealthGainObject heart = platforms[1].GetComponentInChildren<HealthGainObject>();
            // The heart restores lives to 3 and is destroyed by the next frame.
            Touch(heart, player);
            Frames(1);
            Assert.Equal(3, s.Game.GetLives);
            Assert.True(heart == null);
            platforms[2].CreateSurfaceObject(s.BoostPrefab, 0.5f);
            // The boost sets the upward speed to 6 and turns gravity off. Gravity is back on
            // within 20 frames.
            Touch(platforms[2].GetComponentInChildren<BoostObject>(), player);
            Frames(1);
            Assert.Equal(6f, player.velocity.y);
            Assert.False(player.useGravity);
            Frames(20);
            Assert.True(player.useGravity);
        }

        [Fact]
        public void TrapsStayOnTheirPlatformsAsTheySlideAndAsTheWorldShifts()
        {
            GameScene.Parts s = GameScene.Build();
            // ajustWorldAt is lowered so that climbing 7 and then 0.5 more reaches the world
            // shift.
            s.Corrector.ajustWorldAt = 5f;
            Climb(7f);
            Platform still = s.Platforms.loadedPlatformList[3];
            MovingPlatform moving = (MovingPlatform)Object.Instantiate(s.MovingPlatform);
            still.CreateSurfaceObject(s.TrapPrefab, 0.5f);
            moving.CreateSurfaceObject(s.TrapPrefab, 0.5f);
            Frames(1);
            Transform[] traps = { still.GetComponentInChildren<OnceTrap>().transform, moving.GetComponentInChildren<OnceTrap>().transform };
            // Each trap's offset is measured from its own platform. The moving platform's offset
            // uses platformTrans, the transform whose position the check follows.
            Vector3 onStill = traps[0].position - still.thisTrans.position, onMoving = traps[1].position - moving.platformTrans.position;
            // The extra half unit brings on the shift, and the twenty frames let the moving
            // platform move. Both offsets must be unchanged afterwards.
            Climb(0.5f);
            Frames(20);
            Near(onStill, traps[0].position - still.thisTrans.position);
            Near(onMoving, traps[1].position - moving.platformTrans.position);
        }

        [Fact]
        public void M9_ATapAttacksAndKillsTheEnemyInReachForXP()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            Fall(player);
            // Eight frames after landing on the first platform, an enemy must exist in the scene.
            Touch(s.Platforms.loadedPlatformList[0], player);
            Frames(8);
            EnemyHitBox enemy = (EnemyHitBox)Object.FindObjectOfType(typeof(EnemyHitBox));
            float x = enemy.transform.position.x;
            Frames(2);
            // The enemy's x changes within two frames, which shows it is moving.
            Assert.NotEqual(x, enemy.transform.position.x);
            // The player is put 0.8 to the side of the enemy. The enemy receives the player's
            // second SphereCollider, not the body collider that Touch sends.
            player.transform.position = enemy.transform.position + new Vector3(0.8f, 0f, 0f);
            EngineLoop.Send(enemy.gameObject, "OnTriggerEnter", player.GetComponentsInChildren<SphereCollider>()[1]);
            // A tap at viewport (0.5, 0.6) attacks. It must give 10 XP in the CurrentXP pref and
            // cost no life.
            Tap(s.Camera, 0.5f, 0.6f);
            Assert.Equal(10, PlayerPrefs.GetInt("CurrentXP"));
            Assert.Equal(3, s.Game.GetLives);
            x = enemy.transform.position.x;
            Frames(2);
            // The killed enemy stops moving and is destroyed within ten more frames.
            Assert.Equal(x, enemy.transform.position.x);
            Frames(10);
            Assert.True(enemy == null);
        }

        [Fact]
        public void M9_WithNoCameraTheEnemyControllerSpawnsNothingAndThrowsNothing()
        {
            GameScene.Parts s = GameScene.Build();
            // With no camera, climbing 3 must spawn no enemy and log no exception.
            s.Enemies.mainCamera = null;
            Climb(3f);
            Assert.Null(Object.FindObjectOfType(typeof(EnemyHitBox)));
            Assert.DoesNotContain(Debug.Messages, m => m.StartsWith("Exception"));
        }
    }
}
