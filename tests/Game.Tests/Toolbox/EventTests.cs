/*
 * Tests that each event component fires its linked loggers at its own point: loop lifecycle steps,
 * level and application messages, rendering and visibility, physics contacts, triggers, input and
 * networking. Events are made with the Event helper. The host side is driven through EngineLoop,
 * the Application, Input and Network statics, or Frames. The collected log is then compared by
 * order or by count.
 */
using System.Linq;
using Galnenix;
using Galnenix.Logic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxEventTests : ToolboxTest
    {
        [Fact]
        public void LifecycleEventsFireAtTheirPointsOfTheLoop()
        {
            // VisibleLateUpdateEvent is fetched by name from the assembly holding BaseEvent, as a
            // type in the global namespace.
            System.Type[] types =
            {
                typeof(AwakeEvent), typeof(StartEvent), typeof(UpdateEvent), typeof(LateUpdateEvent), typeof(FixedUpdateEvent),
                typeof(VisibleFixedUpdateEvent), typeof(BaseEvent).Assembly.GetType("VisibleLateUpdateEvent"), typeof(SaveGameEvent), typeof(OnDestroyEvent)
            };
            BaseEvent[] events = types.Select(type => Event(type, null, Logger(type.Name))).ToArray();
            // Only the two visible-update events, at indexes 5 and 6, get renderers, so their
            // counts depend on those renderers being visible.
            Renderer[] renderers = { events[5].gameObject.AddComponent<MeshRenderer>(), events[6].gameObject.AddComponent<MeshRenderer>() };
            Frames(2);
            foreach (Renderer renderer in renderers)
            {
                renderer.isVisible = true;
            }
            Frames(1);
            foreach (Renderer renderer in renderers)
            {
                renderer.isVisible = false;
            }
            // Five frames run in all: two hidden, one visible, one hidden again, and one after the
            // destroy.
            Frames(1);
            EngineLoop.Send(events[7].gameObject, "SaveGame");
            Object.Destroy(events[8].gameObject);
            Frames(1);
            // The per-frame events expect 5, one per frame. The visible ones expect 1 for the
            // single visible frame. Awake, start, the one SaveGame message and the destroy expect
            // 1 each.
            Assert.Equal(new[] { 1, 1, 5, 5, 5, 1, 1, 1, 1 }, types.Select(type => Logged().Count(text => text == type.Name)));
        }

        /// <summary>
        /// The events are made inside the builder of level "game", so they exist only once that
        /// level loads. The second index event leaves LevelToCheckFor unset and must stay silent
        /// when level 1 loads. Application.Quit supplies the quit message.
        /// </summary>
        [Fact]
        public void ApplicationAndLevelEventsFireOnTheHostsMessagesAndLevelLoads()
        {
            EngineLoop.RegisterLevel("menu", null);
            EngineLoop.RegisterLevel("game", () =>
            {
                Event<OnLevelWasLoadedEvent>(null, Logger("loaded"));
                Event<OnLevelIndexWasLoadedEvent>(null, Logger("level 1")).LevelToCheckFor = 1;
                Event<OnLevelIndexWasLoadedEvent>(null, Logger("level 0"));
                Event<OnApplicationFocusEvent>(null, Logger("focus"));
                Event<OnApplicationPauseEvent>(null, Logger("pause"));
                Event<OnApplicationQuitEvent>(null, Logger("quit"));
            });
            Application.LoadLevel("game");
            EngineLoop.SendToAll("OnApplicationFocus", true);
            EngineLoop.SendToAll("OnApplicationPause", true);
            Application.Quit();
            Assert.Equal(new[] { "loaded", "level 1", "focus", "pause", "quit" }, Logged());
        }

        /// <summary>
        /// Both visibility events sit on the mesh with the renderer, and flipping its visibility on
        /// and off gives "visible" then "invisible". Rendering the camera added to the view object
        /// then gives pre-cull, pre-render and render-object in that order.
        /// </summary>
        [Fact]
        public void RenderAndVisibilityEventsFireWhenTheRendererAndCameraDo()
        {
            GameObject mesh = Event<OnBecameVisibleEvent>(null, Logger("visible")).gameObject;
            Event<OnBecameInvisibleEvent>(mesh, Logger("invisible"));
            Renderer renderer = mesh.AddComponent<MeshRenderer>();
            GameObject view = Event<OnPreCullEvent>(null, Logger("pre cull")).gameObject;
            Event<OnPreRenderEvent>(view, Logger("pre render"));
            Event<OnRenderObjectEvent>(null, Logger("render object"));
            renderer.isVisible = true;
            renderer.isVisible = false;
            view.AddComponent<Camera>().Render();
            Assert.Equal(new[] { "visible", "invisible", "pre cull", "pre render", "render object" }, Logged());
        }

        /// <summary>
        /// Each case's mover moves its contact's object to an x equal to the case index plus one.
        /// The position check after every message therefore shows the contact reached the performer
        /// as its value. Collision messages carry a Collision, trigger messages carry the player's
        /// collider, and particle collision carries the player object.
        /// </summary>
        [Fact]
        public void CollisionAndTriggerEventsFireWithTheContactAsTheirValue()
        {
            GameObject player = new GameObject("Player");
            player.tag = "Player";
            Collider collider = player.AddComponent<BoxCollider>();
            Collider enemy = new GameObject("Enemy").AddComponent<SphereCollider>();
            object[] contacts = { new Collision { collider = collider }, collider, player };
            (System.Type type, string message, int contact)[] cases =
            {
                (typeof(OnCollisionEnterEvent), "OnCollisionEnter", 0), (typeof(OnCollisionStayEvent), "OnCollisionStay", 0),
                (typeof(OnCollisionExitEvent), "OnCollisionExit", 0), (typeof(OnTriggerInsideEvent), "OnTriggerEnter", 1),
                (typeof(OnTriggerExitEvent), "OnTriggerExit", 1), (typeof(OnTriggerStayEvent), "OnTriggerStay", 1),
                (typeof(OnTagTriggerEnterEvent), "OnTriggerEnter", 1), (typeof(OnTagTriggerStayEvent), "OnTriggerStay", 1),
                (typeof(OnTagTriggerExitEvent), "OnTriggerExit", 1), (typeof(OnParticleCollisionEvent), "OnParticleCollision", 2)
            };
            for (int i = 0; i < cases.Length; i++)
            {
                GameObject mover = new GameObject("mover");
                mover.AddComponent<ChangeLocalPosition>().Position = new Vector3(i + 1, 0f, 0f);
                BaseEvent contactEvent = Event(cases[i].type, null, mover);
                if (contactEvent is OnTriggerStayEvent)
                {
                    // Opened only by the trigger event's notice to its trigger conditions.
                    contactEvent.gameObject.AddComponent<TagEnteredTrigger>().Flag = false;
                }
                // Tag trigger events are first sent the untagged enemy collider, and the final
                // check shows the enemy never moved.
                if (contactEvent is BaseTagTriggerEvent)
                {
                    EngineLoop.Send(contactEvent.gameObject, cases[i].message, enemy);
                }
                EngineLoop.Send(contactEvent.gameObject, cases[i].message, contacts[cases[i].contact]);
                Assert.Equal(i + 1f, player.transform.position.x);
            }
            Assert.Equal(Vector3.zero, enemy.transform.position);
            // The controller starts 2 units above the ground collider and moves 2 down, which
            // produces a hit. The joint-break message is sent directly with a break force of 50.
            new GameObject("ground").AddComponent<BoxCollider>();
            CharacterController controller = Event<OnControllerColliderHitEvent>(null, Logger("hit")).gameObject.AddComponent<CharacterController>();
            controller.transform.position = new Vector3(0f, 2f, 0f);
            controller.Move(Vector3.down * 2f);
            EngineLoop.Send(Event<OnJointBreakEvent>(null, Logger("joint")).gameObject, "OnJointBreak", 50f);
            Assert.Equal(new[] { "hit", "joint" }, Logged());
        }

        /// <summary>
        /// The decoy collider has only the property the row does not match on, so its entry on
        /// frame 1 must not open the condition. The match then stays inside for two frames and
        /// leaves before a final frame. Entered conditions stay open and fire 3 times, while inside
        /// conditions close on the exit and fire 2.
        /// </summary>
        [Theory]
        [InlineData(typeof(NameEnteredTrigger), true, 3)]
        [InlineData(typeof(TagEnteredTrigger), false, 3)]
        [InlineData(typeof(NameIsInsideTrigger), true, 2)]
        [InlineData(typeof(TagIsInsideTrigger), false, 2)]
        public void TriggerConditionsOpenOnAMatchingEntryAndInsideOnesCloseOnItsExit(System.Type condition, bool byName, int fired)
        {
            GameObject zone = Event<UpdateEvent>(null, Logger("fired")).gameObject;
            ((AbstractTriggerCondition)zone.AddComponent(condition)).Flag = false;
            Collider named = new GameObject("Player").AddComponent<SphereCollider>();
            Collider tagged = new GameObject("Hero").AddComponent<SphereCollider>();
            tagged.tag = "Player";
            Collider match = byName ? named : tagged;
            EngineLoop.Send(zone, "OnTriggerEnter", byName ? tagged : named);
            Frames(1);
            EngineLoop.Send(zone, "OnTriggerEnter", match);
            Frames(2);
            EngineLoop.Send(zone, "OnTriggerExit", match);
            Frames(1);
            Assert.Equal(fired, Logged().Length);
        }

        /// <summary>
        /// Fire1 held for two frames writes "down" once, while "held" is blocked until a joystick
        /// named Pad is listed; then frame 3 logs "held". On frame 4 the axis fires along with
        /// "held", and ResetInput clears the input, so frame 5 writes nothing.
        /// </summary>
        [Fact]
        public void InputEventsFireOnButtonsAndAxesAndResetInputClearsThem()
        {
            Event<ButtonDownEvent>(null, Logger("down"));
            Event<ButtonHeldEvent>(null, Logger("held")).gameObject.AddComponent<JoystickConnectedCondition>().JoysticsToCheck = new[] { "Pad" };
            GameObject reset = Logger("axis");
            reset.AddComponent<ResetInput>();
            Event<AxisEvent>(null, reset);
            UnityEngine.Input.SetButton("Fire1", true);
            Frames(2);
            UnityEngine.Input.SetJoystickNames("Pad");
            Frames(1);
            UnityEngine.Input.SetAxis("Horizontal", 0.5f);
            Frames(2);
            Assert.Equal(new[] { "down", "held", "held", "axis" }, Logged());
        }

        /// <summary>
        /// Starting the server, connecting, closing the only connection and connecting to a port
        /// with no server drive the first five events through Network. The two master-server events
        /// get their messages sent to every object.
        /// </summary>
        [Fact]
        public void NetworkEventsFireOnTheNetworksMessages()
        {
            Event<OnServerInitializedEvent>(null, Logger("server initialized"));
            Event<OnConnectedToServerEvent>(null, Logger("connected"));
            Event<OnPlayerDisconnectedEvent>(null, Logger("player disconnected"));
            Event<OnDisconnectedFromServerEvent>(null, Logger("disconnected"));
            Event<OnFailedToConnectEvent>(null, Logger("failed"));
            Event<OnFailedToConnectToMasterServerEvent>(null, Logger("master failed"));
            Event<OnMasterServerEventEvent>(null, Logger("master event"));
            Network.InitializeServer(4, 25000, false);
            Network.Connect("127.0.0.1", 25000, "");
            Network.CloseConnection(Network.connections[0], true);
            Network.Connect("127.0.0.1", 25001, "");
            EngineLoop.SendToAll("OnFailedToConnectToMasterServer", NetworkConnectionError.ConnectionFailed);
            EngineLoop.SendToAll("OnMasterServerEvent", MasterServerEvent.HostListReceived);
            Assert.Equal(new[] { "server initialized", "connected", "player disconnected", "disconnected", "failed", "master failed", "master event" }, Logged());
        }
    }
}
