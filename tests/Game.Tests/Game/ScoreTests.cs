/*
 * Checks the parts of a run that follow from height and from lives. These are the camera and
 * background, the world shift past a set height, the HUD score and hearts, the heart layout for
 * each screen type, game over with its high-score table and buttons, the difficulty steps, and
 * four specific behaviours. The tests use GamePlayTest's helpers to build scenes, climb and
 * launch. Child parents a new object under another, and GameOverButton attaches an
 * EndGameCallBackAction whose action string picks the button's effect. Several tests set
 * PlayerPrefs keys or engine globals such as Application.platform and Screen.dpi. One test reads a
 * private field through reflection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameScoreTests : GamePlayTest
    {
        [Fact]
        public void M10_TheCameraFollowsTheClimbUpOnlyAndTheBackgroundScrollsAtHalfOfIt()
        {
            GameScene.Parts s = GameScene.Build();
            // BackgroundManager is built by hand. Its bottom marker is a MoveToScreen child of the
            // camera with vDistance 0.
            BackgroundManager back = new GameObject("Background").AddComponent<BackgroundManager>();
            back.mainCam = s.Camera;
            back.bottomOfScreenMover = Child(s.Camera.gameObject, "Bottom").AddComponent<MoveToScreen>();
            back.bottomOfScreenMover.vDistance = 0f;
            back.bottomOfScreen = back.bottomOfScreenMover.transform;
            back.sampleSideTreeQuad = back.gameObject.AddComponent<CreateQuad>();
            back.backgroundRenderer = back.gameObject.AddComponent<MeshRenderer>();
            // A camera child with freezeY set must keep world y 0 while the camera rises.
            FreezePosition pinned = Child(s.Camera.gameObject, "Pinned").AddComponent<FreezePosition>();
            pinned.freezeY = true;
            Climb(6f);
            Rigidbody player = Player();
            // After a climb of 6, the camera's y equals the player's. The background texture's y
            // offset equals the climbing score divided by 20.
            Assert.Equal(player.position.y, s.Camera.transform.position.y);
            Assert.Equal(s.Game.currentClimbingScore / 20f, back.backgroundRenderer.material.GetTextureOffset("_MainTex").y, 4);
            Assert.Equal(0f, pinned.transform.position.y);
            float top = player.position.y;
            // Dropping the player by 2 leaves the camera at its highest point, because the camera
            // only follows upward.
            player.transform.position += new Vector3(0f, -2f, 0f);
            Frames(1);
            Assert.Equal(top, s.Camera.transform.position.y);
        }

        [Fact]
        public void M10_PastItsLimitTheWorldShiftsDown80AndTheScoreCarriesOn()
        {
            GameScene.Parts s = GameScene.Build();
            s.Corrector.ajustWorldAt = 5f;
            Climb(7f);
            // The fourth loaded platform and the first SideToSideMovement enemy found are sampled
            // before the shift. The pattern match yields null if there is no enemy.
            Transform platform = s.Platforms.loadedPlatformList[3].thisTrans, enemy = Object.FindObjectOfType(typeof(SideToSideMovement)) is SideToSideMovement m ? m.transform : null;
            Vector3 cam = s.Camera.transform.position, at = platform.position, seen = enemy.position;
            float score = s.Game.currentClimbingScore;
            Climb(0.5f);
            // After the shift, the camera and player sit 80 below where the last half-unit step
            // would have put them, and the platform and enemy sit 80 lower. The climbing score
            // still rises by the full 0.5.
            Assert.Equal(cam.y + 0.5f - 80f, s.Camera.transform.position.y, 3);
            Assert.Equal(cam.y + 0.5f - 80f, Player().position.y, 3);
            Assert.Equal(at.y - 80f, platform.position.y, 3);
            Assert.Equal(seen.y - 80f, enemy.position.y, 3);
            Assert.Equal(score + 0.5f, s.Game.currentClimbingScore, 3);
        }

        [Fact]
        public void M11_TheHudShowsTheScoreTimesTenAndALostHeartFlashesOutOfTheRow()
        {
            GameScene.Parts s = GameScene.Build();
            Climb(4f);
            // The HUD shows the score times ten, truncated to an integer; a score of 1.6 shows as
            // "16".
            Assert.Equal(1.6f, s.Game.currentClimbingScore, 3);
            Assert.Equal(((int)(s.Game.currentClimbingScore * 10f)).ToString(), s.Interface.scoreText.text);
            List<Transform> row = s.Interface.arranger.targets;
            for (int i = 0; i < 3; i++)
            {
                // The hearts sit 0.5 apart along the arranger's local x axis, starting at its
                // origin.
                Near(s.Interface.arranger.transform.TransformPoint(new Vector3(0.5f * i, 0f, 0f)), row[i].position);
            }
            // The third heart is kept. Losing a life removes it from the row at once. During the
            // next twelve frames its renderer must be seen off at least once, and by the end it
            // must be destroyed.
            Transform lost = row[2];
            s.Game.LostLife(1);
            Assert.Equal(2, row.Count);
            bool hidden = false;
            for (int i = 0; i < 12; i++)
            {
                Frames(1);
                hidden |= lost != null && !lost.GetComponent<Renderer>().enabled;
            }
            Assert.True(hidden && lost == null);
        }

        /// <summary>
        /// A large screen is any desktop platform, or Android at 96 dpi. Android at 320 dpi counts
        /// as a phone.
        /// </summary>
        [Theory]
        [InlineData(RuntimePlatform.WindowsPlayer, 96f, true)]
        [InlineData(RuntimePlatform.Android, 96f, true)]
        [InlineData(RuntimePlatform.Android, 320f, false)]
        public void M11_HeartsSitLeftOnLargeScreensAndCentredOnPhones(RuntimePlatform platform, float dpi, bool large)
        {
            GameScene.Parts s = GameScene.Build();
            Application.platform = platform;
            Screen.dpi = dpi;
            Transform hearts = s.Interface.arranger.transform;
            MoveToScreen mover = null;
            AdjustCenterToPhone centre = null;
            EngineLoop.Build(() =>
            {
                mover = Child(s.Camera.gameObject, "HeartAnchor").AddComponent<MoveToScreen>();
                mover.vDistance = 1f;
                centre = mover.gameObject.AddComponent<AdjustCenterToPhone>();
                centre.mover = mover;
                centre.affectBy = new AdjustCenterToPhone.AffectorValues[] { new AdjustCenterToPhone.AffectorValues { scale = new Vector3(0.8f, 0.8f, 0.8f) } };
                // centre starts disabled, so only the layout component decides whether to turn it
                // on.
                centre.enabled = false;
                DeveiceSpecificLayout layout = mover.gameObject.AddComponent<DeveiceSpecificLayout>();
                layout.heartMover = mover;
                layout.heartParent = hearts;
                layout.centerMover = centre;
                layout.heartPositionLeft = new Vector2(0.5f, -0.5f);
                layout.heartPositionCenter = new Vector2(-0.5f, -0.5f);
            });
            // On large screens, hDistance stays 0, the centre adjuster is on and scales the anchor
            // to 0.8, and the hearts take heartPositionLeft. On phones, hDistance is 0.5, the
            // adjuster stays off, the scale stays 1, and the hearts take heartPositionCenter.
            Assert.Equal(large ? 0f : 0.5f, mover.hDistance);
            Assert.Equal(large, centre.enabled);
            Assert.Equal(large ? 0.8f : 1f, mover.transform.localScale.x, 4);
            Near(new Vector3(large ? 0.5f : -0.5f, -0.5f, 0f), hearts.localPosition);
        }

        [Fact]
        public void M12_LosingTheLastLifeShowsGameOverPostsTheScoreAndTheButtonsRestartOrLeave()
        {
            GameScene.Parts s = GameScene.Build();
            Climb(3f);
            // This is the truncated times-ten score that the high-score table stores.
            int score = (int)(s.Game.currentClimbingScore * 10f);
            s.Game.LostLife(3);
            Frames(1);
            Assert.True(s.Game.dead && s.GameOver.isActive && s.GameOver.gameObject.active);
            // The run's score lands in HighScore1 and shows with "ft"; the second row shows "-".
            Assert.Equal(score, PlayerPrefs.GetInt("HighScore1"));
            Assert.Equal(score + "ft", s.HighScoreTexts[0].text);
            Assert.Equal("-", s.HighScoreTexts[1].text);
            Rigidbody old = Player();
            // New Game replaces the player. It also clears dead, sets lives back to 3 and resets
            // the score to 0.
            GameOverButton(s, "New Game").DoAction();
            Frames(1);
            Assert.True(old == null && Player() != null);
            Assert.False(s.Game.dead);
            Assert.Equal(3, s.Game.GetLives);
            Assert.Equal(0f, s.Game.currentClimbingScore);
            old = Player();
            // A tap at viewport (0.5, 0.3) and five frames must replace the player again and hide
            // the game-over screen.
            Tap(s.Camera, 0.5f, 0.3f);
            Frames(5);
            Assert.True(old == null && Player() != null);
            Assert.False(s.GameOver.isActive || s.GameOver.gameObject.active);
            // MainMenu is registered with the engine loop so the Main Menu button can load it.
            // After the load, the game object is destroyed.
            EngineLoop.RegisterLevel("MainMenu", null);
            GameOverButton(s, "Main Menu").DoAction();
            Frames(1);
            Assert.Equal("MainMenu", Application.loadedLevelName);
            Assert.True(s.Game == null);
        }

        [Fact]
        public void LifeGainIsCappedAtTheTotalLives()
        {
            GameScene.Parts s = GameScene.Build();
            // Lives never go past three. Gaining 1 at full lives stays at 3, and losing 2 then
            // gaining 5 ends at 3 with three hearts.
            s.Game.GainedLife(1);
            Assert.Equal(3, s.Game.GetLives);
            s.Game.LostLife(2);
            s.Game.GainedLife(5);
            Assert.Equal(3, s.Game.GetLives);
            Assert.Equal(3, s.Interface.GetHeartCount());
        }

        [Fact]
        public void LifeLossFlashesThePlayerUntilTheLastLifeEndsTheRunAndTumblesIt()
        {
            GameScene.Parts s = GameScene.Build();
            Rigidbody player = Launch(s);
            Renderer body = player.GetComponent<Renderer>();
            // One lost life turns the body renderer off at least once within six frames, and the
            // run goes on with 2 lives.
            s.Game.LostLife(1);
            bool hidden = false;
            for (int i = 0; i < 6; i++)
            {
                Frames(1);
                hidden |= !body.enabled;
            }
            Assert.True(hidden && !s.Game.dead && s.Game.GetLives == 2);
            // Losing the last two lives ends the run at once, clears the hearts and spins the body
            // at 12 around z. After that, keys no longer steer.
            s.Game.LostLife(2);
            Assert.True(s.Game.dead && s.GameOver.isActive);
            Assert.Equal(0, s.Interface.GetHeartCount());
            Assert.Equal(new Vector3(0f, 0f, 12f), player.angularVelocity);
            Input.SetKey(KeyCode.D, true);
            Frames(1);
            Assert.Equal(0f, player.velocity.x);
        }

        /// <summary>
        /// At a score of 100, the trap chance is 4 and gaps are 1 to 2. At 101 the chance is 3 and
        /// gaps are 1.01 to 2.01. At 300 the chance is 2 and every gap is 3.
        /// </summary>
        [Theory]
        [InlineData(100f, 4, 1f, 2f)]
        [InlineData(101f, 3, 1.01f, 2.01f)]
        [InlineData(300f, 2, 3f, 3f)]
        public void DifficultyStepsAt100And300SetTheTrapChanceAndThePlatformSpacing(float score, int chance, float minGap, float maxGap)
        {
            GameScene.Parts s = GameScene.Build();
            s.Game.currentClimbingScore = score;
            Frames(1);
            Assert.Equal(chance, s.Generator.chanceOfTrap);
            List<Platform> list = s.Platforms.loadedPlatformList;
            // Only platforms added after the score change are checked, each against the platform
            // below it, with 1e-3 slack for float rounding.
            int from = list.Count;
            Frames(5);
            Assert.True(list.Count > from);
            for (int i = from; i < list.Count; i++)
            {
                float gap = list[i].thisTrans.position.y - list[i - 1].thisTrans.position.y;
                Assert.InRange(gap, minGap - 1e-3f, maxGap + 1e-3f);
            }
        }

        /// <summary>
        /// A climb of 3.01 scores 30 (30.1 truncated). That score goes in after the existing 30,
        /// pushes 10 out, and pulses row 4 at alpha 0.9. A climb of 0.5 scores 5, below the whole
        /// table, so nothing changes. Row 0 matches no row, so no row pulses.
        /// </summary>
        [Theory]
        [InlineData(3.01f, "50 40 30 30 20", 4)]
        [InlineData(0.5f, "50 40 30 20 10", 0)]
        public void HighScoresKeepTheTopFiveInDescendingOrderAndPulseTheNewRow(float climbed, string table, int row)
        {
            GameScene.Parts s = GameScene.Build();
            for (int i = 1; i <= 5; i++)
            {
                // The table is seeded with HighScore1 to HighScore5 as 50, 40, 30, 20 and 10.
                PlayerPrefs.SetInt("HighScore" + i, 60 - 10 * i);
            }
            s.Game.currentClimbingScore = climbed;
            s.Game.LostLife(3);
            Frames(2);
            string[] stored = new string[5];
            for (int i = 1; i <= 5; i++)
            {
                stored[i - 1] = PlayerPrefs.GetInt("HighScore" + i).ToString();
                Assert.Equal(stored[i - 1] + "ft", s.HighScoreTexts[i - 1].text);
                Assert.Equal(i == row ? 0.9f : 1f, s.HighScoreTexts[i - 1].GetComponent<Renderer>().material.color.a, 3);
            }
            Assert.Equal(table, string.Join(" ", stored));
        }

        [Fact]
        public void MendedSlip1_TheRunEndsOnlyWhenThePlayerFallsAUnitBelowTheScreenBottom()
        {
            GameScene.Parts s = GameScene.Build();
            Transform player = Player().transform;
            // At the start, y -4.5 does not end the run.
            player.position = new Vector3(0f, -4.5f, 100f);
            Frames(2);
            Assert.False(s.Game.dead);
            // With the player raised to 20 for a frame, 14.5 is still within the allowed unit
            // below the view, and 13.5 is past it.
            player.position = new Vector3(0f, 20f, 100f);
            Frames(1);
            player.position = new Vector3(0f, 14.5f, 100f);
            Frames(1);
            Assert.False(s.Game.dead);
            player.position = new Vector3(0f, 13.5f, 100f);
            Frames(1);
            Assert.True(s.Game.dead && s.GameOver.isActive);
        }

        [Fact]
        public void MendedSlip2_AKilledEnemyLeavesTheEnemyList()
        {
            GameScene.Parts s = GameScene.Build();
            Climb(3f);
            // currentEnemys is private, so reflection reads it. The IList returned is the field's
            // list object, so later removals show up in it.
            IList inPlay = (IList)typeof(EnemyController).GetField("currentEnemys", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Enemies);
            Assert.Single(inPlay);
            // Destroying the enemy's parent object must remove its entry within two frames.
            Object.Destroy(((EnemyHitBox)Object.FindObjectOfType(typeof(EnemyHitBox))).parent);
            Frames(2);
            Assert.Empty(inPlay);
        }

        [Fact]
        public void MendedSlip3_AnEnemyDestroyedOffScreenNoLongerListensToTheAttack()
        {
            GameScene.Parts s = GameScene.Build();
            Climb(3f);
            PlayerController player = Player().GetComponent<PlayerController>();
            // While the enemy exists, the player's attack field is set. Once a further climb of 12
            // leaves no enemy, the field must be cleared.
            Assert.NotNull(player.attack);
            Climb(12f);
            Assert.Null(Object.FindObjectOfType(typeof(EnemyHitBox)));
            Assert.Null(player.attack);
        }

        [Fact]
        public void MendedSlip4_TargetRotationWithoutFadeTurnsStraightTowardItsTarget()
        {
            TargetRotation turner = null;
            EngineLoop.Build(() =>
            {
                turner = new GameObject("Arrow").AddComponent<TargetRotation>();
                // The transform turns toward z 90 at 90 degrees per second and must reach 9
                // degrees after three frames.
                turner.targetTransform = turner.transform;
                turner.target.targetVector = new Vector3(0f, 0f, 90f);
                turner.target.amountPerSecond = 90f;
            });
            Frames(3);
            Assert.Equal(9f, turner.transform.localEulerAngles.z, 2);
        }

        /// <summary>
        /// Creates a named empty object parented to parent, so it moves with parent.
        /// </summary>
        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>
        /// The button lives under the game-over object. Its action string picks what DoAction does;
        /// these tests use "New Game" and "Main Menu".
        /// </summary>
        static EndGameCallBackAction GameOverButton(GameScene.Parts s, string action)
        {
            EndGameCallBackAction button = Child(s.GameOver.gameObject, action).AddComponent<EndGameCallBackAction>();
            button.action = action;
            return button;
        }
    }
}
