// Stand-in for the engine's legacy Network: an in-process peer (a server initialised here accepts connections to this machine, anything else fails), never a socket; requests are recorded for a host or a test to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum NetworkConnectionError
    {
        NoError = 0,
        ConnectionFailed = 15
    }

    public enum NetworkLogLevel
    {
        Off = 0,
        Full = 3
    }

    public enum MasterServerEvent
    {
        RegistrationFailedGameName = 0,
        HostListReceived = 4
    }

    public partial struct NetworkPlayer
    {
        private int playerIndex;

        internal NetworkPlayer(int index)
        {
            playerIndex = index;
        }

        public override bool Equals(object other)
        {
            return other is NetworkPlayer && ((NetworkPlayer)other).playerIndex == playerIndex;
        }

        public override int GetHashCode()
        {
            return playerIndex;
        }

        public override string ToString()
        {
            return playerIndex.ToString();
        }
    }

    public partial struct NetworkMessageInfo
    {
    }

    public static partial class Network
    {
        public static float sendRate = 15f;
        public static int maxConnections;
        public static NetworkLogLevel logLevel = NetworkLogLevel.Off;
        public static bool isMessageQueueRunning = true;
        public static string natFacilitatorIP = "";
        public static int natFacilitatorPort = 50005;
        public static string connectionTesterIP = "";
        public static int connectionTesterPort = 10737;
        public static string proxyIP = "";
        public static int proxyPort = 10746;
        public static bool useProxy;
        public static string proxyPassword = "";

        // What was asked, for a host or a test to read.
        public static int listenPort;
        public static int levelPrefix;
        public static bool securityInitialized;
        public static List<NetworkPlayer> removedRPCs = new List<NetworkPlayer>();
        public static List<NetworkPlayer> destroyedPlayerObjects = new List<NetworkPlayer>();
        public static List<NetworkPlayer> closedConnections = new List<NetworkPlayer>();
        public static List<string> sendingEnabledRequests = new List<string>();
        public static List<string> receivingEnabledRequests = new List<string>();

        private static bool server;
        private static bool client;
        private static List<NetworkPlayer> open = new List<NetworkPlayer>();
        private static int nextPlayer = 1;

        internal static void ResetNetwork()
        {
            sendRate = 15f;
            maxConnections = 0;
            logLevel = NetworkLogLevel.Off;
            isMessageQueueRunning = true;
            natFacilitatorIP = "";
            natFacilitatorPort = 50005;
            connectionTesterIP = "";
            connectionTesterPort = 10737;
            proxyIP = "";
            proxyPort = 10746;
            useProxy = false;
            proxyPassword = "";
            listenPort = 0;
            levelPrefix = 0;
            securityInitialized = false;
            removedRPCs.Clear();
            destroyedPlayerObjects.Clear();
            closedConnections.Clear();
            sendingEnabledRequests.Clear();
            receivingEnabledRequests.Clear();
            server = false;
            client = false;
            open.Clear();
            nextPlayer = 1;
        }

        public static bool isServer
        {
            get { return server; }
        }

        public static bool isClient
        {
            get { return client; }
        }

        // The open connections, in the order they were made.
        public static NetworkPlayer[] connections
        {
            get { return open.ToArray(); }
        }

        // Listens on the port (in name only) and sends OnServerInitialized.
        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            // useNat is ignored in this stub; in the engine it turns on NAT punchthrough for the
            // server.
            server = true;
            maxConnections = connections;
            Network.listenPort = listenPort;
            EngineLoop.SendToAll("OnServerInitialized");
            return NetworkConnectionError.NoError;
        }

        // Succeeds only towards a server initialised here on that port: the connection is recorded and OnConnectedToServer sent; otherwise OnFailedToConnect gets ConnectionFailed, which is also returned.
        public static NetworkConnectionError Connect(string IP, int remotePort, string password)
        {
            // The password and maxConnections are not checked in this stub, whereas the engine
            // refuses a wrong password or a full server with its own errors.
            if ((IP != "127.0.0.1" && IP != "localhost") || !server || remotePort != listenPort)
            {
                EngineLoop.SendToAll("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
                return NetworkConnectionError.ConnectionFailed;
            }
            client = true;
            NetworkPlayer connection = new NetworkPlayer(nextPlayer++);
            open.Add(connection);
            EngineLoop.SendToAll("OnPlayerConnected", connection);
            EngineLoop.SendToAll("OnConnectedToServer");
            return NetworkConnectionError.NoError;
        }

        // Drops the connection: OnPlayerDisconnected is sent, and OnDisconnectedFromServer once the last one is gone.
        public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
        {
            // sendDisconnectionNotification is ignored in this stub; in the engine it decides
            // whether the dropped peer is told.
            if (!open.Remove(target))
            {
                return;
            }
            closedConnections.Add(target);
            EngineLoop.SendToAll("OnPlayerDisconnected", target);
            if (client && open.Count == 0)
            {
                client = false;
                EngineLoop.SendToAll("OnDisconnectedFromServer");
            }
        }

        /// <summary>
        /// The group is ignored and the copy is made on this side only, whereas the engine makes it
        /// on every connected peer.
        /// </summary>
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Object.Instantiate(prefab, position, rotation);
        }

        public static void Destroy(GameObject gameObject)
        {
            Object.Destroy(gameObject);
        }

        /// <summary>
        /// Only recorded: no buffered calls are removed, unlike the engine.
        /// </summary>
        public static void RemoveRPCs(NetworkPlayer playerToRemove)
        {
            removedRPCs.Add(playerToRemove);
        }

        /// <summary>
        /// Only recorded: no object is destroyed, unlike the engine, which destroys those the
        /// player made with Network.Instantiate.
        /// </summary>
        public static void DestroyPlayerObjects(NetworkPlayer playerToDestroy)
        {
            destroyedPlayerObjects.Add(playerToDestroy);
        }

        public static void SetLevelPrefix(int prefix)
        {
            levelPrefix = prefix;
        }

        public static void InitializeSecurity()
        {
            securityInitialized = true;
        }

        // Recorded as "player group enabled".
        public static void SetSendingEnabled(NetworkPlayer player, int group, bool enabled)
        {
            sendingEnabledRequests.Add(player + " " + group + " " + enabled);
        }

        public static void SetReceivingEnabled(NetworkPlayer player, int group, bool enabled)
        {
            receivingEnabledRequests.Add(player + " " + group + " " + enabled);
        }
    }
}
