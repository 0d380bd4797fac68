/*
 * Tests how callers fire their linked actions and callbacks when their moment comes. These include
 * triggers, enable and disable, keys, object activity, a position past a point, timers, counters
 * and buttons. Restrictions gate callers by PlayerPrefs, object activity, object lookup, platform
 * and position, and one-shots act after shootAfter and then remove themselves. Count hooks
 * onCallCallback, so a single dictionary records how often each caller fired. Timed checks count
 * frames through a TimeKeeper placed in the scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameWiringTests : GameUiTest
    {
        /// <summary>
        /// Adds 1 to the caller's name on each call, with GetValueOrDefault supplying 0 the first
        /// time. It returns the caller so configuration can chain on it.
        /// </summary>
        static T Count<T>(T caller, string name, Dictionary<string, int> calls) where T : BaseCallActions
        {
            caller.onCallCallback += () => calls[name] = calls.GetValueOrDefault(name) + 1;
            return caller;
        }

        [Fact]
        public void TriggerRunsActionsAndInvokedMethodOnceItsRestrictionAllowsThenOneShotFiresAfterItsTime()
        {
            GameObject door = null, lamp = null;
            CallActionsOnTrigger gate = null;
            Collider player = null;
            EngineLoop.Build(() =>
            {
                new GameObject("time").AddComponent<TimeKeeper>();
                door = new GameObject("door");
                door.active = false;
                lamp = new GameObject("lamp");
                ToggleActivityAction toggle = new GameObject("switch").AddComponent<ToggleActivityAction>();
                toggle.target = lamp;
                GameObjectActivityAction open = new GameObject("open").AddComponent<GameObjectActivityAction>();
                open.activateList = new[] { door };
                gate = Caller<CallActionsOnTrigger>(new GameObject("gate"), open);
                IntPlayerPrefRestriction locked = gate.gameObject.AddComponent<IntPlayerPrefRestriction>();
                locked.keyName = "unlocked";
                gate.restrictions = new BaseRestriction[] { locked };
                gate.triggerTag = "Player";
                gate.doOnce = true;
                gate.method = "DoToggleActivityAction";
                gate.invokeMethodOnMonosOn = toggle.gameObject;
                player = new GameObject("player").AddComponent<SphereCollider>();
                player.tag = "Player";
            });
            // The unlocked key is not set yet, so the restriction blocks both the door action and
            // the method call: the door stays off and the lamp on.
            EngineLoop.Send(gate.gameObject, "OnTriggerEnter", player);
            Frames(1);
            Assert.True(!door.active && lamp.active);
            // Once unlocked is 1, the gate opens the door and invokes DoToggleActivityAction on
            // the switch, which turns the lamp off.
            PlayerPrefs.SetInt("unlocked", 1);
            EngineLoop.Send(gate.gameObject, "OnTriggerEnter", player);
            Frames(1);
            Assert.True(door.active && !lamp.active);
            // doOnce keeps a third entry from toggling the lamp back on.
            EngineLoop.Send(gate.gameObject, "OnTriggerEnter", player);
            Frames(1);
            Assert.False(lamp.active);
            ActivityOneShot later = new GameObject("later").AddComponent<ActivityOneShot>();
            later.shootAfter = 0.45f;
            later.enableList.Add(lamp);
            // At shootAfter 0.45 the lamp is still off after 4 frames and on after 7. The one-shot
            // then destroys itself, which Unity's == null reports.
            Frames(4);
            Assert.False(lamp.active);
            Frames(3);
            Assert.True(lamp.active);
            Assert.True(later == null);
        }

        [Fact]
        public void TriggersCallAtTheirMoment()
        {
            Dictionary<string, int> calls = new Dictionary<string, int>();
            GameObject watched = null, mover = null;
            CallActionsOnEnable onEnable = null;
            CallActionsAfterIncrement counter = null;
            ButtonPointInput button = null;
            EngineLoop.Build(() =>
            {
                new GameObject("time").AddComponent<TimeKeeper>();
                Count(Caller<CallActionsOnStart>(new GameObject("start")), "start", calls);
                onEnable = Count(Caller<CallActionsOnEnable>(new GameObject("enable")), "enable", calls);
                onEnable.doOnce = true;
                Count(Caller<CallActionsOnDisable>(onEnable.gameObject), "disable", calls);
                foreach (string name in new[] { "held", "once", "up" })
                {
                    CallActionsOnKeyCode key = Count(Caller<CallActionsOnKeyCode>(new GameObject(name)), name, calls);
                    key.key = KeyCode.Space;
                    key.state = name == "up" ? CallActionsOnKeyCode.EKeyState.up : CallActionsOnKeyCode.EKeyState.held;
                    key.doOnce = name == "once";
                }
                watched = new GameObject("watched");
                CallActionsOnObjectActivity watch = Count(Caller<CallActionsOnObjectActivity>(new GameObject("watch")), "watch", calls);
                watch.targetToWatch = watched;
                watch.callOn = CallActionsOnObjectActivity.ECallOn.onDisable;
                mover = new GameObject("mover");
                CallActionsOnAxisPastPoint past = Count(Caller<CallActionsOnAxisPastPoint>(new GameObject("past")), "past", calls);
                past.target = mover.transform;
                past.axisToCheck.y = true;
                past.axisValues = new Vector3(0, 2, 0);
                CallActionsInTime timed = Count(Caller<CallActionsInTime>(new GameObject("timed")), "timed", calls);
                timed.timeAfter = 0.15f;
                timed.resetTimeOnCall = true;
                counter = Count(Caller<CallActionsAfterIncrement>(new GameObject("counter")), "counter", calls);
                counter.callAfterAmount = 2;
                button = Receiver("button", 0, 0).gameObject.AddComponent<ButtonPointInput>();
                Count(Caller<CallActionsOnButton>(button.gameObject), "button", calls).onAction = CallActionsOnButton.EButtonAction.OnDown;
                CallActionsOneShot shot = new GameObject("shot").AddComponent<CallActionsOneShot>();
                shot.shootAfter = 0.15f;
                shot.onCallCallback += () => calls["shot"] = calls.GetValueOrDefault("shot") + 1;
            });
            // Space is held for three frames, so held counts 3, once counts 1, and up fires once
            // after the release.
            Input.SetKey(KeyCode.Space, true);
            Frames(3);
            Input.SetKey(KeyCode.Space, false);
            watched.active = false;
            mover.transform.position = new Vector3(0, 3, 0);
            // The counter goes 1, 0, 1, 2, 3 and fires once, on reaching callAfterAmount 2.
            counter.Increment();
            counter.Decrement();
            counter.Increment();
            counter.Increment();
            counter.Increment();
            button.BecomePressed();
            // enable counts 2 despite doOnce: once when built and again here after the disable.
            onEnable.gameObject.active = false;
            onEnable.gameObject.active = true;
            Frames(2);
            // timed fires twice and shot once within the five frames, and past fires on both
            // frames the mover is beyond y 2.
            Assert.Equal("button=1 counter=1 disable=1 enable=2 held=3 once=1 past=2 shot=1 start=1 timed=2 up=1 watch=1",
                string.Join(" ", calls.OrderBy(c => c.Key).Select(c => c.Key + "=" + c.Value)));
        }

        // Stored values against 3: equalTo (0) restricts on 3, lessThan (1) on a value below, greaterThan (2) above.
        [Theory]
        [InlineData(0, 3, true)]
        [InlineData(0, 2, false)]
        [InlineData(1, 2, true)]
        [InlineData(1, 3, false)]
        [InlineData(2, 4, true)]
        [InlineData(2, 3, false)]
        public void PlayerPrefRestrictionsCompareTheStoredNumber(int type, int stored, bool restricted)
        {
            // The same number is stored as int and float, and type is cast to each restriction's
            // enum, so both kinds must agree in every row.
            PlayerPrefs.SetInt("coins", stored);
            PlayerPrefs.SetFloat("volume", stored);
            IntPlayerPrefRestriction byInt = Add<IntPlayerPrefRestriction>();
            byInt.keyName = "coins";
            byInt.prefValue = 3;
            byInt.type = (IntPlayerPrefRestriction.ERestrictionType)type;
            FloatPlayerPrefRestriction byFloat = Add<FloatPlayerPrefRestriction>();
            byFloat.keyName = "volume";
            byFloat.prefValue = 3f;
            byFloat.type = (FloatPlayerPrefRestriction.ERestrictionType)type;
            Assert.Equal(restricted, byInt.IsRestricted());
            Assert.Equal(restricted, byFloat.IsRestricted());
        }

        [Fact]
        public void RestrictionsFollowTheirPolarity()
        {
            PlayerPrefs.SetString("name", "bob");
            StringPlayerPrefRestriction byString = Add<StringPlayerPrefRestriction>();
            byString.keyName = "name";
            byString.prefValue = "bob";
            PlayerPrefHasKeyRestriction byKey = Add<PlayerPrefHasKeyRestriction>();
            byKey.keyName = "name";
            // By default a matching string value and a present key both restrict.
            Assert.True(byString.IsRestricted() && byKey.IsRestricted());
            // Clearing the polarity flags inverts both results.
            byString.isPrefValue = false;
            byKey.whenHasKey = false;
            Assert.False(byString.IsRestricted() || byKey.IsRestricted());
            // Under the inverted polarity a different value and a missing key restrict.
            byString.prefValue = "ann";
            byKey.keyName = "missing";
            Assert.True(byString.IsRestricted() && byKey.IsRestricted());

            GameObject screen = new GameObject("end screen");
            GameObjectActivityRestriction byActivity = Add<GameObjectActivityRestriction>();
            byActivity.target = screen;
            PauseMenuRestriction pause = Add<PauseMenuRestriction>();
            // With no end screen assigned, the pause restriction already restricts.
            Assert.True(pause.IsRestricted());
            pause.endGameScreen = screen;
            Assert.True(byActivity.IsRestricted() && pause.IsRestricted());
            screen.active = false;
            Assert.False(byActivity.IsRestricted() || pause.IsRestricted());
            byActivity.ifActive = false;
            Assert.True(byActivity.IsRestricted());

            GameObject prefab = new GameObject("prefab");
            // Marking the object as a prefab keeps its component from counting as found, so the
            // second lookup is not restricted.
            EngineLoop.MarkPrefab(prefab);
            ObjectFoundRestriction byFound = Add<ObjectFoundRestriction>();
            // byActivity exists in the scene, so looking up its type finds one and restricts.
            byFound.type = byActivity;
            Assert.True(byFound.IsRestricted());
            byFound.type = prefab.AddComponent<ReactToScreenInput>();
            Assert.False(byFound.IsRestricted());
            byFound.restrictOnExist = false;
            Assert.True(byFound.IsRestricted());

            PlatformRestriction byPlatform = Add<PlatformRestriction>();
            byPlatform.platforms = new[] { RuntimePlatform.Android };
            Application.platform = RuntimePlatform.Android;
            // Running on a listed platform restricts; with restrictIfIsPlatform false, only an
            // unlisted platform restricts.
            Assert.True(byPlatform.IsRestricted());
            byPlatform.restrictIfIsPlatform = false;
            Assert.False(byPlatform.IsRestricted());
            Application.platform = RuntimePlatform.IPhonePlayer;
            Assert.True(byPlatform.IsRestricted());

            AxisCapRestriction byAxis = Add<AxisCapRestriction>();
            byAxis.target = new GameObject("climber").transform;
            byAxis.axisCap = new Vector3(0, 3, 0);
            byAxis.target.position = new Vector3(9, 4, 9);
            // With y 4 above the cap of 3 the default comparison restricts; under less, only y 2
            // below the cap does.
            Assert.True(byAxis.IsRestricted());
            byAxis.restrictWhen = StandardSerializables.EGreaterOrLess.less;
            Assert.False(byAxis.IsRestricted());
            byAxis.target.position = new Vector3(9, 2, 9);
            Assert.True(byAxis.IsRestricted());
        }

        [Theory]
        [InlineData(typeof(DisableSelfOneShot), "off/off")]
        [InlineData(typeof(EnableSelfOneShot), "on/on")]
        [InlineData(typeof(DestroySelfOneShot), "gone")]
        public void OneShotsActOnceAfterTheirTime(System.Type type, string after)
        {
            new GameObject("time").AddComponent<TimeKeeper>();
            GameObject host = new GameObject("host");
            GameObject child = new GameObject("child");
            child.transform.parent = host.transform;
            // The host starts active with an inactive child, so each one-shot's change shows in
            // the state string.
            child.active = false;
            OneShotBase shot = (OneShotBase)host.AddComponent(type);
            shot.shootAfter = 0.45f;
            System.Func<string> state = () => host == null ? "gone" : (host.active ? "on/" : "off/") + (child.active ? "on" : "off");
            Frames(4);
            // At shootAfter 0.45 nothing changes after 4 frames. After 7, Disable turns the host
            // off, Enable leaves both on, and Destroy removes the host; the component is gone in
            // every case.
            Assert.Equal("on/off", state());
            Frames(3);
            Assert.Equal(after, state());
            Assert.True(shot == null);
        }
    }
}
