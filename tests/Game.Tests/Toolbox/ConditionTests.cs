/*
 * Tests for condition components: how they read engine state, when they count or spend themselves,
 * and how ConditionToggle writes to them. Gates made with Gate write their type name to the log
 * when met. Each assertion therefore lists which conditions held after a SaveGame message or a run
 * of frames.
 */
using Galnenix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxConditionTests : ToolboxTest
    {
        /// <summary>
        /// The counter counts button-down triggers, and once its count is reached on the third
        /// press, the toggle turns the gate's flag on. The loop asserts an empty log before each
        /// press. The two "open" entries come from the third press frame and the release frame
        /// after it, so the flag is already on when the press frame's update runs.
        /// </summary>
        [Fact]
        public void ThirdButtonPressTogglesOnTheFlagThatGatesTheUpdateChain()
        {
            GameObject gate = Logger("open");
            ConditionFlag flag = gate.AddComponent<ConditionFlag>();
            flag.Flag = false;
            GameObject counter = new GameObject("counter");
            counter.AddComponent<EnumerationCondition>().CountToReach = 3;
            ConditionToggle toggle = counter.AddComponent<ConditionToggle>();
            toggle.ConditionsToAffect = new AbstractCondition[] { flag };
            toggle.Toggle = ToggleType.On;
            Event<ButtonDownEvent>(null, counter);
            Event<UpdateEvent>(null, gate);
            for (int press = 1; press <= 3; press++)
            {
                Assert.Empty(Logged());
                UnityEngine.Input.SetButton("Fire1", true);
                Frames(1);
                UnityEngine.Input.SetButton("Fire1", false);
                Frames(1);
            }
            Assert.Equal(new[] { "open", "open" }, Logged());
        }

        /// <summary>
        /// The update on frame 1 checks the cooldown even though the false flag blocks the gate,
        /// and that check uses up the pass. With the flag opened afterwards, nothing is logged
        /// through frame 5, and the next pass comes by frame 7.
        /// </summary>
        [Fact]
        public void CooldownSpendsItsPassWhenCheckedEvenWhileAnotherConditionBlocks()
        {
            GameObject gate = Logger("passed");
            ConditionFlag flag = gate.AddComponent<ConditionFlag>();
            flag.Flag = false;
            gate.AddComponent<CooldownCondition>().CooldownTime = 0.5f;
            Event<UpdateEvent>(null, gate);
            Frames(1);
            flag.Flag = true;
            Frames(4);
            Assert.Empty(Logged());
            Frames(2);
            Assert.Equal(new[] { "passed" }, Logged());
        }

        /// <summary>
        /// Five update frames trigger the object five times, and the counter records all of them,
        /// but only two of those passes are met and logged.
        /// </summary>
        [Fact]
        public void EnumerationCountsEveryTriggerThatReachesItMetOrNot()
        {
            GameObject counted = Logger("counted");
            EnumerationCondition counter = counted.AddComponent<EnumerationCondition>();
            counter.CountToReach = 3;
            Event<UpdateEvent>(null, counted);
            Frames(5);
            Assert.Equal(5, counter.CurrentCount);
            Assert.Equal(2, Logged().Length);
        }

        /// <summary>
        /// In the first pass, every gate except IsEditor and LoadingLevel is met. The gates see the
        /// web player platform, a matching 3.5 major and minor version and two levels. They also
        /// see level 1, named "game", loaded synchronously, and 2048 streamed bytes above the
        /// comparison value.
        /// </summary>
        [Fact]
        public void ApplicationConditionsReadThePlatformVersionAndLevels()
        {
            Application.platform = RuntimePlatform.WindowsWebPlayer;
            Application.unityVersion = "3.5.7f6";
            Application.streamedBytes = 2048;
            EngineLoop.RegisterLevel("menu", null);
            EngineLoop.RegisterLevel("game", null);
            Application.LoadLevel("game");
            Gate<IsEditor>();
            Gate<IsPlaying>();
            Gate<IsWebPlayer>();
            Gate<IsPlatform>().Platform = new[] { RuntimePlatform.WindowsWebPlayer };
            UnityVersion version = Gate<UnityVersion>();
            version.Version = "3.5.0f1";
            version.Usage = UnityVersion.VersionUsage.MajorAndMinorVersion;
            Gate<LevelCount>().Integer = 2;
            Gate<LoadedLevel>().Integer = 1;
            Gate<LoadedLevelName>().LevelNames = new[] { "game" };
            Gate<LoadingLevel>();
            Gate<StreamedBytes>().Comparison = AbstractIntCondition.IntComparison.Greater;
            EngineLoop.SendToAll("SaveGame");
            Assert.Equal(new[] { "IsPlaying", "IsWebPlayer", "IsPlatform", "UnityVersion", "LevelCount", "LoadedLevel", "LoadedLevelName", "StreamedBytes" }, Logged());
            // Clearing the messages empties the log, so the second pass is compared on its own.
            Debug.Messages.Clear();
            Application.platform = RuntimePlatform.WindowsEditor;
            Application.unityVersion = "3.4.2f1";
            Application.streamedBytes = 0;
            // The asynchronous load of "menu" leaves "game" as the loaded level and makes
            // LoadingLevel met. The editor platform, the 3.4 version and zero streamed bytes fail
            // the web player, platform, version and bytes gates.
            Application.LoadLevelAsync("menu");
            EngineLoop.SendToAll("SaveGame");
            Assert.Equal(new[] { "IsEditor", "IsPlaying", "LevelCount", "LoadedLevel", "LoadedLevelName", "LoadingLevel" }, Logged());
        }

        /// <summary>
        /// The first SaveGame finds only cast shadows and static batching holding, since the
        /// renderer is not yet visible and receives no shadows.
        /// </summary>
        [Fact]
        public void RenderConditionsReadTheRendererAndConditionToggleWritesIt()
        {
            GameObject mesh = new GameObject("mesh");
            Renderer renderer = mesh.AddComponent<MeshRenderer>();
            renderer.receiveShadows = false;
            renderer.isPartOfStaticBatch = true;
            Gate<IsVisibleCondition>(mesh);
            AbstractRendererCondition[] conditions = { Gate<CastShadowsCondition>(), Gate<ReceiveShadowsCondition>(), Gate<IsPartOfStaticBatchCondition>(), Gate<IsVisible>() };
            foreach (AbstractRendererCondition condition in conditions)
            {
                condition.RenderersToCheck = new[] { renderer };
            }
            ConditionToggle toggle = new GameObject("toggle").AddComponent<ConditionToggle>();
            toggle.ConditionsToAffect = new AbstractCondition[] { conditions[0], conditions[1] };
            Event<OnBecameVisibleEvent>(mesh, toggle.gameObject);
            EngineLoop.SendToAll("SaveGame");
            Assert.Equal(new[] { "CastShadowsCondition", "IsPartOfStaticBatchCondition" }, Logged());
            Debug.Messages.Clear();
            renderer.isPartOfStaticBatch = false;
            // Making the renderer visible fires OnBecameVisibleEvent, so the toggle flips the
            // cast-shadow and receive-shadow conditions and, through them, the renderer's own
            // settings before the second SaveGame.
            renderer.isVisible = true;
            EngineLoop.SendToAll("SaveGame");
            Assert.False(renderer.castShadows);
            Assert.Equal(new[] { "IsVisibleCondition", "ReceiveShadowsCondition", "IsVisible" }, Logged());
        }
    }
}
