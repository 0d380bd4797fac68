/*
 * Scenario tests for how the toolbox passes control along links: an event triggers linked objects,
 * each performer finishes or fails, and only then do its own GameObjectsToTrigger run. Each test
 * wires components with the ToolboxTest helpers, then either advances the engine loop with Frames
 * or sends a message directly. It then compares the texts collected by Logged, in the order they
 * were written. In the timed cases, the frame counts between assertions are part of the expected
 * behaviour.
 */
using System.Collections.Generic;
using System.Linq;
using Galnenix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxChainTests : ToolboxTest
    {
        /// <summary>
        /// The replace performer is listed first on the start event and swaps conduit for callBack
        /// among the links. So when the one-second wait on first ends, the expected log gains
        /// "called back" and never "replaced". The object guarded by a false ConditionFlag is
        /// skipped, and "second" still runs after it.
        /// </summary>
        [Fact]
        public void ChainRunsLinkedObjectsInOrderAndNextLinksAfterTheirWaits()
        {
            GameObject callBack = new GameObject("call back");
            Set(callBack.AddComponent<CallBack>(), "ObjectsToCallBack", new[] { Logger("called back") });
            GameObject conduit = new GameObject("conduit");
            Then(conduit.AddComponent<EntityConduit>(), Logger("replaced"));
            ReplaceGameObjectsToTriggerPerformer replace = new GameObject("replace").AddComponent<ReplaceGameObjectsToTriggerPerformer>();
            replace.GameObjectsToAffect = new[] { conduit };
            replace.GameObjectsToReplaceWith = new[] { callBack };
            GameObject first = Logger("first");
            Then(first.AddComponent<WaitForTimeToPass>(), conduit).SecondsToWait = 1f;
            GameObject blocked = Logger("blocked");
            blocked.AddComponent<ConditionFlag>().Flag = false;
            StartEvent start = Event<StartEvent>(null, replace.gameObject, blocked, first, Logger("second"));
            // With the checks after 5, 7 and 12 frames, the 0.5-second schedule must land in
            // frames 6 to 7 and the one-second wait in frames 8 to 12.
            start.ScheduledGameObjectsToTrigger = new[] { new ScheduledGameObject { GameObjectsToTrigger = new[] { Logger("scheduled") }, SecondsToWait = 0.5f } };
            Frames(5);
            Assert.Equal(new[] { "first", "second" }, Logged());
            Frames(2);
            Assert.Equal(new[] { "first", "second", "scheduled" }, Logged());
            Frames(5);
            Assert.Equal(new[] { "first", "second", "scheduled", "called back" }, Logged());
        }

        /// <summary>
        /// Each performer links to its own logger. The field-of-view performer has a null camera
        /// slot, so its link must never run, even though the real camera still gets 30. The light's
        /// 0.5-second transition links in frames 5 to 10. The rotation over two transforms at 0.5
        /// seconds each waits a summed 1 second, so its link appears only in frames 11 to 12.
        /// </summary>
        [Fact]
        public void LinksRunOnlyIfEveryTargetSucceededAfterTheSummedWaitOrTheInstruction()
        {
            Camera camera = new GameObject("camera").AddComponent<Camera>();
            ChangeCameraFieldOfView fieldOfView = Then(new GameObject("fov").AddComponent<ChangeCameraFieldOfView>(), Logger("after fov"));
            fieldOfView.CamerasToAffect = new[] { camera, null };
            Set(fieldOfView, "fieldOfView", 30f);
            LerpRotationOverTime rotate = Then(new GameObject("rotate").AddComponent<LerpRotationOverTime>(), Logger("after rotate"));
            rotate.TransformsToAffect.AddRange(new[] { new GameObject("a").transform, new GameObject("b").transform });
            rotate.RotationToLerpToward = new GameObject("target").transform;
            rotate.TimeItTakesToLerp = 0.5f;
            Light light = new GameObject("light").AddComponent<Light>();
            TransitionLightColor transition = Then(new GameObject("transition").AddComponent<TransitionLightColor>(), Logger("after light"));
            transition.LightsToAffect = new[] { light };
            transition.Color = Color.red;
            transition.TransitionTime = 0.5f;
            Event<StartEvent>(null, fieldOfView.gameObject, rotate.gameObject, transition.gameObject);
            Frames(4);
            Assert.Empty(Logged());
            Frames(6);
            Assert.Equal(new[] { "after light" }, Logged());
            Assert.Equal(Color.red, light.color);
            Assert.Equal(30f, camera.fieldOfView);
            Frames(2);
            Assert.Equal(new[] { "after light", "after rotate" }, Logged());
        }

        /// <summary>
        /// Each row turns off exactly one of the four gates. Only the all-true row may log
        /// "performer" and then its link "next", and raise the execute count to 1. The first
        /// ConditionFlag on the performer is left at its default, so the all-true row also shows
        /// that a fresh flag does not block.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, true)]
        [InlineData(false, true, true, true)]
        [InlineData(true, false, true, true)]
        [InlineData(true, true, false, true)]
        [InlineData(true, true, true, false)]
        public void EventAndPerformerRunOnlyWhileEnabledWithAllTheirConditionsMet(bool eventMet, bool eventEnabled, bool performerMet, bool performerEnabled)
        {
            GameObject performer = Logger("performer");
            LogDebug log = performer.GetComponent<LogDebug>();
            log.GameObjectsToTrigger = new[] { Logger("next") };
            log.enabled = performerEnabled;
            performer.AddComponent<ConditionFlag>();
            performer.AddComponent<ConditionFlag>().Flag = performerMet;
            SaveGameEvent saveGame = Event<SaveGameEvent>(null, performer);
            saveGame.gameObject.AddComponent<ConditionFlag>().Flag = eventMet;
            saveGame.enabled = eventEnabled;
            EngineLoop.Send(saveGame.gameObject, "SaveGame");
            bool runs = eventMet && eventEnabled && performerMet && performerEnabled;
            Assert.Equal(runs ? new[] { "performer", "next" } : new string[0], Logged());
            Assert.Equal(runs ? 1 : 0, log.LogicProperties.ExecuteCount);
        }

        /// <summary>
        /// Resetting the field of view to 60 before every frame means any frame that shows 30 is
        /// one where the cooldown let the performer through. The expected frames 1, 4, 7 and 10 are
        /// three apart: the first frame passes at once, and each pass then blocks the next two.
        /// </summary>
        [Fact]
        public void UpdateEventWithCooldownSetsFieldOfViewOnlyOnTheFramesTheCooldownLetsThrough()
        {
            Camera camera = new GameObject("camera").AddComponent<Camera>();
            GameObject gate = new GameObject("gate");
            gate.AddComponent<CooldownCondition>().CooldownTime = 0.25f;
            ChangeCameraFieldOfView change = gate.AddComponent<ChangeCameraFieldOfView>();
            change.CamerasToAffect = new[] { camera };
            Set(change, "fieldOfView", 30f);
            Event<UpdateEvent>(null, gate);
            List<int> setOn = new List<int>();
            for (int frame = 1; frame <= 10; frame++)
            {
                camera.fieldOfView = 60f;
                Frames(1);
                if (camera.fieldOfView == 30f)
                {
                    setOn.Add(frame);
                }
            }
            Assert.Equal(new[] { 1, 4, 7, 10 }, setOn);
        }

        /// <summary>
        /// Two registered levels make the level count 2. Against the integer 2, the rows Equal,
        /// LessOrEqual and GreaterOrEqual are met and NotEqual, Less and Greater are not. A met
        /// gate writes to the log; an unmet one leaves it empty.
        /// </summary>
        [Theory]
        [InlineData(AbstractIntCondition.IntComparison.Equal, 2, true)]
        [InlineData(AbstractIntCondition.IntComparison.NotEqual, 2, false)]
        [InlineData(AbstractIntCondition.IntComparison.Less, 2, false)]
        [InlineData(AbstractIntCondition.IntComparison.LessOrEqual, 2, true)]
        [InlineData(AbstractIntCondition.IntComparison.Greater, 2, false)]
        [InlineData(AbstractIntCondition.IntComparison.GreaterOrEqual, 2, true)]
        public void IntConditionComparesTheValueWithItsInteger(AbstractIntCondition.IntComparison comparison, int integer, bool met)
        {
            EngineLoop.RegisterLevel("menu", null);
            EngineLoop.RegisterLevel("game", null);
            LevelCount levelCount = Gate<LevelCount>();
            levelCount.Comparison = comparison;
            levelCount.Integer = integer;
            EngineLoop.SendToAll("SaveGame");
            Assert.Equal(met, Logged().Any());
        }
    }
}
