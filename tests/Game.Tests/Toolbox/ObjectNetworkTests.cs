/*
 * Tests for performers that act on objects, levels, global settings and the network. Each test
 * puts its performers on the object from Linked and names their targets through Add. It runs
 * frames so the performers execute, then checks the scene, the Application, RenderSettings,
 * QualitySettings and Network statics, or the entries in Debug.Messages.
 */
using System.Collections.Generic;
using Galnenix;
using Galnenix.Logic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxObjectNetworkTests : ToolboxTest
    {
        /// <summary>
        /// Loopback address on the given port, used for every address field the network tests set.
        /// </summary>
        private static NetworkAddress Local(int port)
        {
            return new NetworkAddress { IP = "127.0.0.1", Port = port };
        }

        /// <summary>
        /// One frame runs the performers on p. The copy takes the spawn point's position and scale
        /// and gains a CallBack, since ObjectsToCallBack is set. The network copy becomes the
        /// parent's second child, and the sphere primitive is found by its SphereCollider. The
        /// SaveGame messages reach saver directly and upper from its child, and the renderer and
        /// light end disabled.
        /// </summary>
        [Fact]
        public void ObjectPerformersCreateCopySendToAndSwitchTheLinkedObjects()
        {
            GameObject prefab = new GameObject("prefab");
            EngineLoop.MarkPrefab(prefab);
            Transform spawn = new GameObject("spawn").transform;
            spawn.position = new Vector3(1f, 2f, 3f);
            spawn.localScale = new Vector3(2f, 2f, 2f);
            Transform parent = new GameObject("parent").transform;
            GameObject keeper = new GameObject("keeper");
            GameObject saver = new GameObject("saver");
            saver.AddComponent<SaveGameEvent>().GameObjectsToTrigger = new[] { Logger("saved") };
            GameObject upper = new GameObject("upper");
            upper.AddComponent<SaveGameEvent>().GameObjectsToTrigger = new[] { Logger("saved upwards") };
            GameObject below = new GameObject("below");
            below.transform.parent = upper.transform;
            MeshRenderer renderer = new GameObject("shown").AddComponent<MeshRenderer>();
            Light light = new GameObject("light").AddComponent<Light>();
            GameObject p = Linked();
            InstantiateObject instantiate = Add<InstantiateObject>(p, prefab);
            instantiate.Position.PositionToInstantiateAt = spawn;
            instantiate.Position.UseScale = true;
            instantiate.Parent = parent;
            instantiate.ObjectsToCallBack = new[] { keeper };
            NetworkInstantiateObject networkInstantiate = Add<NetworkInstantiateObject>(p, prefab);
            networkInstantiate.Position.PositionToInstantiateAt = spawn;
            networkInstantiate.Parent = parent;
            CreatePrimitive primitive = p.AddComponent<CreatePrimitive>();
            primitive.Type = PrimitiveType.Sphere;
            primitive.Position = spawn;
            Add<DontDestroyObjectOnLoad>(p, keeper);
            Add<SendMessage>(p, saver).MessageToSend = new Message { MethodName = "SaveGame" };
            Add<SendMessageUpwards>(p, below).MessageToSend = new Message { MethodName = "SaveGame" };
            Add<GameObjectRendererEnableToggle>(p, renderer.gameObject);
            Add<ToggleBehaviourEnabled>(p, light.gameObject);
            Frames(1);
            Transform copy = parent.GetChild(0);
            Assert.Equal(spawn.position, copy.position);
            Assert.Equal(spawn.localScale, copy.localScale);
            Assert.NotNull(copy.GetComponent<CallBack>());
            Assert.Equal(spawn.position, parent.GetChild(1).position);
            Assert.Equal(spawn.position, ((SphereCollider)Object.FindObjectOfType(typeof(SphereCollider))).transform.position);
            Assert.Equal(new[] { "Log: saved", "Log: saved upwards" }, Debug.Messages);
            Assert.False(renderer.enabled || light.enabled);
            // Loading another level removes saver but not keeper, which DontDestroyObjectOnLoad
            // marked; a destroyed object compares equal to null under UnityEngine.Object equality.
            EngineLoop.RegisterLevel("next", null);
            Application.LoadLevel("next");
            Assert.True(keeper != null);
            Assert.True(saver == null);
        }

        /// <summary>
        /// The null first slot fails the performer, yet the light in the second slot is still
        /// disabled. The marker keeping its unit scale is the check that the follower linked by
        /// Then never ran.
        /// </summary>
        [Fact]
        public void ToggleBehaviourEnabledFailsOnAnEmptySlotAndStillTogglesTheRest()
        {
            Light light = new GameObject("light").AddComponent<Light>();
            Transform marker = new GameObject("marker").transform;
            GameObject p = Linked();
            Then(Add<ToggleBehaviourEnabled>(p, null, light.gameObject), Follower(marker));
            Frames(1);
            Assert.False(light.enabled);
            Assert.Equal(Vector3.one, marker.localScale);
        }

        /// <summary>
        /// Broadcast from the parent reaches the parent and then its child. Upwards from the child
        /// reaches the child and then its parent, which gives four entries in this order.
        /// </summary>
        [Fact]
        public void SendMessageSendsByItsOptionBroadcastToChildrenAndUpwardsToParents()
        {
            GameObject parent = new GameObject("parent");
            parent.AddComponent<SaveGameEvent>().GameObjectsToTrigger = new[] { Logger("parent saved") };
            GameObject child = new GameObject("child");
            child.transform.parent = parent.transform;
            child.AddComponent<SaveGameEvent>().GameObjectsToTrigger = new[] { Logger("child saved") };
            GameObject p = Linked();
            Add<SendMessage>(p, parent).MessageToSend = new Message { MethodName = "SaveGame", SendMessageOptions = Galnenix.SendMessageOptions.Broadcast };
            Add<SendMessage>(p, child).MessageToSend = new Message { MethodName = "SaveGame", SendMessageOptions = Galnenix.SendMessageOptions.Upwards };
            Frames(1);
            Assert.Equal(new[] { "parent saved", "child saved", "child saved", "parent saved" }, Logged());
        }

        /// <summary>
        /// The private list of objects triggered with the copy is set by reflection and includes p
        /// itself. The Off toggle deactivates the copy, while the entry for p is refused with the
        /// recursive-sequence error, leaving one copy.
        /// </summary>
        [Fact]
        public void InstantiateObjectTriggersTheListedObjectsWithTheCopyButNeverItsOwnObject()
        {
            GameObject prefab = new GameObject("prefab");
            EngineLoop.MarkPrefab(prefab);
            Transform parent = new GameObject("parent").transform;
            GameObject onCopy = new GameObject("on copy");
            Add<GameObjectActivateToggle>(onCopy).Toggle = ToggleType.Off;
            GameObject p = Linked();
            InstantiateObject instantiate = Add<InstantiateObject>(p, prefab);
            instantiate.Parent = parent;
            Set(instantiate, "gameObjectsToTriggerWithInstantiated", new List<GameObject> { onCopy, p });
            Frames(1);
            Assert.Equal(1, parent.childCount);
            Assert.False(parent.GetChild(0).gameObject.active);
            Assert.Contains(Debug.Messages, m => m.StartsWith("Error: You have made a recursive sequence"));
        }

        /// <summary>
        /// One frame runs security and server start, a connect to the same port, the setting
        /// changes and group requests. It then runs RPC removal, player-object destruction, network
        /// destroy and disconnect. The final counts expect one call each and no connection left.
        /// </summary>
        [Fact]
        public void NetworkPerformersServeConnectConfigureAndCloseThroughTheNetwork()
        {
            GameObject spawned = new GameObject("spawned");
            GameObject p = Linked();
            p.AddComponent<InitializeSecurity>();
            p.AddComponent<InitializeServer>().ListenPort = 25000;
            Connect connect = p.AddComponent<Connect>();
            connect.NetworkAddress = Local(25000);
            p.AddComponent<ChangeMaxConnections>().MaxConnections = 8;
            p.AddComponent<ChangeSendRate>().SendRate = 30f;
            p.AddComponent<ChangeConnectionTesterAddress>().TesterAddress = Local(10737);
            p.AddComponent<ChangeNatFacilitatorAddress>().NatFacilitatorAddress = Local(50005);
            p.AddComponent<ChangeProxyAddress>().ProxyAddress = Local(10746);
            p.AddComponent<ChangeProxyPassword>().Password = "secret";
            p.AddComponent<ToggleUseProxy>().Toggle = ToggleType.On;
            p.AddComponent<ToggleMessageQueueRunning>();
            // Sending for group 1 with SendingEnabled true and receiving for group 2 with its
            // default each record one request, matched by the two strings asserted below.
            Add<TogglePlayerSendingEnabled>(p, new PlayerGroup { Group = 1 }).SendingEnabled = true;
            Add<ToggleReceivingEnabled>(p, new PlayerGroup { Group = 2 });
            p.AddComponent<SetLevelPrefix>().LevelPrefix = 3;
            p.AddComponent<ChangeLogLevel>().LogLevel = NetworkLogLevel.Full;
            Add<RemoveRPCs>(p, 0);
            Add<DestroyPlayerObjects>(p, 0);
            Add<NetworkDestroy>(p, spawned);
            Add<Disconnect>(p, 0);
            Frames(1);
            Assert.True(Network.securityInitialized && Network.isServer && Network.useProxy && !Network.isMessageQueueRunning);
            Assert.Equal(new object[] { 25000, 8, 30f, 3, NetworkLogLevel.Full }, new object[] { Network.listenPort, Network.maxConnections, Network.sendRate, Network.levelPrefix, Network.logLevel });
            Assert.Equal(new object[] { "127.0.0.1", 10737, "127.0.0.1", 50005, "127.0.0.1", 10746, "secret" },
                new object[] { Network.connectionTesterIP, Network.connectionTesterPort, Network.natFacilitatorIP, Network.natFacilitatorPort, Network.proxyIP, Network.proxyPort, Network.proxyPassword });
            Assert.Equal(new[] { "1 1 True" }, Network.sendingEnabledRequests);
            Assert.Equal(new[] { "1 2 False" }, Network.receivingEnabledRequests);
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { Network.removedRPCs.Count, Network.destroyedPlayerObjects.Count, Network.closedConnections.Count, Network.connections.Length });
            Assert.True(spawned == null);
        }

        /// <summary>
        /// Nothing listens on port 25000, so the connect fails: its "connected" link never runs,
        /// and only the listener's "failed" is written.
        /// </summary>
        [Fact]
        public void ConnectToAServerThatIsNotThereFailsItsChainAndFiresOnFailedToConnect()
        {
            Connect connect = Linked().AddComponent<Connect>();
            connect.NetworkAddress = Local(25000);
            connect.GameObjectsToTrigger = new[] { Logger("connected") };
            new GameObject("listener").AddComponent<OnFailedToConnectEvent>().GameObjectsToTrigger = new[] { Logger("failed") };
            Frames(1);
            Assert.Equal(new[] { "Log: failed" }, Debug.Messages);
            Assert.False(Network.isClient);
        }

        /// <summary>
        /// LevelLoad with its settings left as they are loads the registered "Level01", running its
        /// builder, and the load removes p. The other three performers leave the URL, screenshot
        /// path and loading priority in the Application and ScreenCapture statics.
        /// </summary>
        [Fact]
        public void LevelAndApplicationPerformersLoadTheLevelOpenTheUrlAndCaptureTheScreen()
        {
            GameObject built = null;
            EngineLoop.RegisterLevel("Level01", () => built = new GameObject("level object"));
            GameObject p = Linked();
            p.AddComponent<OpenURL>().UrlToLoad = "http://localhost/help";
            p.AddComponent<CaptureScreenShot>().FileName = "shot.png";
            p.AddComponent<ChangeBackgroundLoadingPriority>().ThreadPriority = ThreadPriority.High;
            p.AddComponent<LevelLoad>();
            Frames(1);
            Assert.Equal("http://localhost/help", Application.LastOpenedURL);
            Assert.Equal("shot.png", ScreenCapture.LastPath);
            Assert.Equal(ThreadPriority.High, Application.backgroundLoadingPriority);
            Assert.Equal("Level01", Application.loadedLevelName);
            Assert.True(built != null);
            Assert.True(p == null);
        }

        /// <summary>
        /// Both asynchronous modes hold back the level and the "loaded" link through the first
        /// frame and finish within the next two. Keeping p and the logger with DontDestroyOnLoad
        /// lets the link still run after a non-additive load replaces the scene.
        /// </summary>
        [Theory]
        [InlineData(LevelLoad.LevelLoadType.LoadLevelAsync)]
        [InlineData(LevelLoad.LevelLoadType.LoadLevelAdditiveAsync)]
        public void AsyncLevelLoadHoldsItsLinksUntilTheLevelIsLoaded(LevelLoad.LevelLoadType type)
        {
            GameObject built = null;
            EngineLoop.RegisterLevel("Level01", () => built = new GameObject("level object"));
            GameObject p = Linked();
            LevelLoad load = p.AddComponent<LevelLoad>();
            load.LoadType = type;
            load.GameObjectsToTrigger = new[] { Logger("loaded") };
            Object.DontDestroyOnLoad(p);
            Object.DontDestroyOnLoad(load.GameObjectsToTrigger[0]);
            Frames(1);
            Assert.True(built == null);
            Assert.Empty(Debug.Messages);
            Frames(2);
            Assert.True(built != null);
            Assert.Equal(new[] { "Log: loaded" }, Debug.Messages);
        }

        /// <summary>
        /// After one frame the direct setters show their values, the fog color is still red, and
        /// two "Changing fog" warnings are written. The green transition shows only after twelve
        /// more frames.
        /// </summary>
        [Fact]
        public void RenderAndQualityPerformersSetTheGlobalSettings()
        {
            GameObject p = Linked();
            p.AddComponent<ChangeAmbientLight>().AmbientLightColor = Color.blue;
            p.AddComponent<ChangeFogColor>().FogColor = Color.red;
            p.AddComponent<ChangeFogDensity>().Density = 0.05f;
            p.AddComponent<ChangeFogEndDistance>().Distance = 80f;
            p.AddComponent<ChangeFlareStrength>().Strength = 0.3f;
            p.AddComponent<TransitionFogColor>().FogColor = Color.green;
            p.AddComponent<ChangePixelLightCount>().PixelLightCount = 2;
            p.AddComponent<ChangeMasterTextureLimit>().MasterTextureLimit = 1;
            p.AddComponent<ToggleAnisotropicFiltering>().AnisotropicFiltering = AnisotropicFiltering.ForceEnable;
            p.AddComponent<ToggleSoftVegetation>();
            Frames(1);
            Assert.Equal(Color.blue, RenderSettings.ambientLight);
            Assert.Equal(Color.red, RenderSettings.fogColor);
            Assert.Equal(new[] { 0.05f, 80f, 0.3f }, new[] { RenderSettings.fogDensity, RenderSettings.fogEndDistance, RenderSettings.flareStrength });
            Assert.Equal(new[] { 2, 1 }, new[] { QualitySettings.pixelLightCount, QualitySettings.masterTextureLimit });
            Assert.Equal(AnisotropicFiltering.ForceEnable, QualitySettings.anisotropicFiltering);
            Assert.False(QualitySettings.softVegetation);
            Assert.Equal(2, Debug.Messages.FindAll(m => m.StartsWith("Warning: Changing fog")).Count);
            Frames(12);
            Assert.Equal(Color.green, RenderSettings.fogColor);
        }

        /// <summary>
        /// Each log performer writes its text under its own prefix, the debug text first and the
        /// warning second.
        /// </summary>
        [Fact]
        public void LogPerformersWriteTheirTextsToTheLog()
        {
            GameObject p = Linked();
            p.AddComponent<LogDebug>().DebugText = "debug text";
            p.AddComponent<LogWarning>().WarningText = "warning text";
            Frames(1);
            Assert.Equal(new[] { "Log: debug text", "Warning: warning text" }, Debug.Messages);
        }
    }
}
