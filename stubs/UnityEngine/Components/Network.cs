// Stand-in for the engine's legacy Network: an in-process peer (a server initialised here accepts connections to this machine, anything else fails), never a socket; requests are recorded for a host or a test to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum NetworkConnectionError
    {
        InternalDirectConnectFailed = -5,
        EmptyConnectTarget = -4,
        IncorrectParameters = -3,
        CreateSocketOrThreadFailure = -2,
        AlreadyConnectedToAnotherServer = -1,
        NoError = 0,
        ConnectionFailed = 15,
        AlreadyConnectedToServer = 16,
        TooManyConnectedPlayers = 18,
        RSAPublicKeyMismatch = 21,
        ConnectionBanned = 22,
        InvalidPassword = 23,
        NATTargetNotConnected = 69,
        NATTargetConnectionLost = 71,
        NATPunchthroughFailed = 73
    }

    public enum NetworkLogLevel
    {
        Off = 0,
        Informational = 1,
        Full = 3
    }

    public enum NetworkPeerType
    {
        Disconnected = 0,
        Server = 1,
        Client = 2,
        Connecting = 3
    }

    public enum MasterServerEvent
    {
        RegistrationFailedGameName = 0,
        RegistrationFailedGameType = 1,
        RegistrationFailedNoServer = 2,
        RegistrationSucceeded = 3,
        HostListReceived = 4
    }

    public partial struct NetworkPlayer
    {
        private int playerIndex;
        private string playerIp;
        private int playerPort;

        public NetworkPlayer(string ip, int port)
        {
            playerIndex = 0;
            playerIp = ip;
            playerPort = port;
        }

        internal NetworkPlayer(int index, string ip, int port)
        {
            playerIndex = index;
            playerIp = ip;
            playerPort = port;
        }

        public string ipAddress
        {
            get { return playerIp; }
        }

        public int port
        {
            get { return playerPort; }
        }

        public static bool operator ==(NetworkPlayer a, NetworkPlayer b)
        {
            return a.playerIndex == b.playerIndex;
        }

        public static bool operator !=(NetworkPlayer a, NetworkPlayer b)
        {
            return a.playerIndex != b.playerIndex;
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
        public double timestamp { get; set; }
        public NetworkPlayer sender { get; set; }
    }

    public static partial class Network
    {
        public static float sendRate = 15f;
        public static int maxConnections;
        public static string incomingPassword = "";
        public static NetworkLogLevel logLevel = NetworkLogLevel.Off;
        public static bool isMessageQueueRunning = true;
        public static int minimumAllocatableViewIDs = 100;
        public static string natFacilitatorIP = "";
        public static int natFacilitatorPort = 50005;
        public static string connectionTesterIP = "";
        public static int connectionTesterPort = 10737;
        public static string proxyIP = "";
        public static int proxyPort = 10746;
        public static bool useProxy;
        public static string proxyPassword = "";
        public static bool useNat;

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
            incomingPassword = "";
            logLevel = NetworkLogLevel.Off;
            isMessageQueueRunning = true;
            minimumAllocatableViewIDs = 100;
            natFacilitatorIP = "";
            natFacilitatorPort = 50005;
            connectionTesterIP = "";
            connectionTesterPort = 10737;
            proxyIP = "";
            proxyPort = 10746;
            useProxy = false;
            proxyPassword = "";
            useNat = false;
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

        public static NetworkPeerType peerType
        {
            get { return server ? NetworkPeerType.Server : (client ? NetworkPeerType.Client : NetworkPeerType.Disconnected); }
        }

        // The open connections, in the order they were made.
        public static NetworkPlayer[] connections
        {
            get { return open.ToArray(); }
        }

        public static NetworkPlayer player
        {
            get { return new NetworkPlayer(0, "127.0.0.1", server ? listenPort : 0); }
        }

        // Listens on the port (in name only) and sends OnServerInitialized.
        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            if (server || client)
            {
                return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            }
            server = true;
            maxConnections = connections;
            Network.listenPort = listenPort;
            Network.useNat = useNat;
            ComponentMessages.Broadcast("OnServerInitialized");
            return NetworkConnectionError.NoError;
        }

        // Succeeds only towards a server initialised here on that port: the connection is recorded and OnConnectedToServer sent; otherwise OnFailedToConnect gets the error, which is also returned.
        public static NetworkConnectionError Connect(string IP, int remotePort, string password)
        {
            NetworkConnectionError error = NetworkConnectionError.NoError;
            if (string.IsNullOrEmpty(IP))
            {
                error = NetworkConnectionError.EmptyConnectTarget;
            }
            else if (client)
            {
                error = NetworkConnectionError.AlreadyConnectedToServer;
            }
            else if ((IP != "127.0.0.1" && IP != "localhost") || !server || remotePort != listenPort)
            {
                error = NetworkConnectionError.ConnectionFailed;
            }
            else if (!string.IsNullOrEmpty(incomingPassword) && password != incomingPassword)
            {
                error = NetworkConnectionError.InvalidPassword;
            }
            else if (open.Count >= maxConnections)
            {
                error = NetworkConnectionError.TooManyConnectedPlayers;
            }
            if (error != NetworkConnectionError.NoError)
            {
                ComponentMessages.Broadcast("OnFailedToConnect", error);
                return error;
            }
            client = true;
            NetworkPlayer connection = new NetworkPlayer(nextPlayer++, IP == "localhost" ? "127.0.0.1" : IP, remotePort);
            open.Add(connection);
            ComponentMessages.Broadcast("OnPlayerConnected", connection);
            ComponentMessages.Broadcast("OnConnectedToServer");
            return NetworkConnectionError.NoError;
        }

        // Closes every connection and the server; OnDisconnectedFromServer is sent when there was one.
        public static void Disconnect(int timeout = 200)
        {
            bool was = server || client;
            foreach (NetworkPlayer connection in open)
            {
                closedConnections.Add(connection);
            }
            open.Clear();
            server = false;
            client = false;
            if (was)
            {
                ComponentMessages.Broadcast("OnDisconnectedFromServer");
            }
        }

        // Drops the connection: OnPlayerDisconnected is sent, and OnDisconnectedFromServer once the last one is gone.
        public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
        {
            if (!open.Remove(target))
            {
                return;
            }
            closedConnections.Add(target);
            ComponentMessages.Broadcast("OnPlayerDisconnected", target);
            if (client && open.Count == 0)
            {
                client = false;
                ComponentMessages.Broadcast("OnDisconnectedFromServer");
            }
        }

        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Object.Instantiate(prefab, position, rotation);
        }

        public static void Destroy(GameObject gameObject)
        {
            Object.Destroy(gameObject);
        }

        public static void RemoveRPCs(NetworkPlayer playerToRemove)
        {
            removedRPCs.Add(playerToRemove);
        }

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
