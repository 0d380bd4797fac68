// Stand-in for the engine's Application: platform and version set by the host, level loading through builders the host registered, OpenURL and Quit recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        PS3 = 9,
        XBOX360 = 10,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum ThreadPriority
    {
        Low = 0,
        Normal = 2,
        High = 4
    }

    public static partial class Application
    {
        // Settable by the host.
        public static RuntimePlatform platform { get; set; }
        public static string unityVersion { get; set; }
        public static int streamedBytes { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; }

        // What the scripts asked for, for the host to read.
        public static string LastOpenedURL { get; private set; }
        public static bool QuitRequested { get; private set; }

        internal static int s_LoadedLevel;
        internal static string s_LoadedLevelName;

        static Application()
        {
            Reset();
        }

        internal static void Reset()
        {
            platform = RuntimePlatform.WindowsPlayer;
            unityVersion = "4.6.0f1";
            streamedBytes = 0;
            backgroundLoadingPriority = ThreadPriority.Normal;
            LastOpenedURL = null;
            QuitRequested = false;
            s_LoadedLevel = 0;
            s_LoadedLevelName = "";
        }

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static bool isWebPlayer
        {
            get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; }
        }

        // The number of levels the host registered (EngineLoop.RegisterLevel).
        public static int levelCount
        {
            get { return EngineLoop.s_Levels.Count; }
        }

        public static int loadedLevel
        {
            get { return s_LoadedLevel; }
        }

        public static string loadedLevelName
        {
            get { return s_LoadedLevelName; }
        }

        public static bool isLoadingLevel
        {
            get { return EngineLoop.s_LevelLoads.Count > 0; }
        }

        public static void LoadLevel(string name)
        {
            EngineLoop.RequestLevel(EngineLoop.LevelIndex(name), false, false, name);
        }

        public static void LoadLevelAdditive(string name)
        {
            EngineLoop.RequestLevel(EngineLoop.LevelIndex(name), true, false, name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return EngineLoop.RequestLevel(EngineLoop.LevelIndex(name), false, true, name);
        }

        public static AsyncOperation LoadLevelAdditiveAsync(string name)
        {
            return EngineLoop.RequestLevel(EngineLoop.LevelIndex(name), true, true, name);
        }

        public static void OpenURL(string url)
        {
            LastOpenedURL = url;
        }

        // Records the request and sends OnApplicationQuit; the host decides to stop calling Frame.
        public static void Quit()
        {
            QuitRequested = true;
            EngineLoop.SendToAll("OnApplicationQuit");
        }
    }

    public static partial class EngineLoop
    {
        internal sealed class LevelLoad
        {
            public int index;
            public bool additive;
            public bool async;
            public int requestFrame;
            public AsyncOperation operation;
        }

        internal static readonly List<KeyValuePair<string, Action>> s_Levels = new List<KeyValuePair<string, Action>>();
        internal static readonly List<LevelLoad> s_LevelLoads = new List<LevelLoad>();

        // Registers a level under a name; its build index is the order of registration (a name registered again keeps its index).
        // Loading the level runs the builder (as Build does), which creates the level's objects.
        public static void RegisterLevel(string name, Action build)
        {
            int index = LevelIndex(name);
            if (index >= 0)
            {
                s_Levels[index] = new KeyValuePair<string, Action>(name, build);
                return;
            }
            s_Levels.Add(new KeyValuePair<string, Action>(name, build));
        }

        internal static void ResetLevels()
        {
            s_Levels.Clear();
            s_LevelLoads.Clear();
        }

        internal static int LevelIndex(string name)
        {
            return s_Levels.FindIndex(level => level.Key == name);
        }

        // A load asked for outside Frame happens at once; inside Frame, at the end of the frame.
        // An async load is done at the end of the frame after the one it was asked in.
        internal static AsyncOperation RequestLevel(int index, bool additive, bool async, string label)
        {
            AsyncOperation operation = new AsyncOperation();
            if (index < 0 || index >= s_Levels.Count)
            {
                Debug.LogError("Level '" + label + "' couldn't be loaded because it has not been registered.");
                operation.m_Done = true;
                return operation;
            }
            LevelLoad load = new LevelLoad();
            load.index = index;
            load.additive = additive;
            load.async = async;
            load.requestFrame = Time.frameCount;
            load.operation = operation;
            if (!s_InFrame && !async)
            {
                LoadNow(load);
                return operation;
            }
            s_LevelLoads.Add(load);
            return operation;
        }

        static void RunLevelLoads()
        {
            foreach (LevelLoad load in s_LevelLoads.ToArray())
            {
                if (!load.async || load.requestFrame < Time.frameCount)
                {
                    s_LevelLoads.Remove(load);
                    LoadNow(load);
                }
            }
        }

        // A non-additive load destroys every scene object not kept by DontDestroyOnLoad; then the builder runs and
        // every script gets OnLevelWasLoaded(index).
        static void LoadNow(LevelLoad load)
        {
            if (!load.additive)
            {
                foreach (GameObject go in GameObject.s_All.ToArray())
                {
                    if (!go.m_Destroyed && (object)go.transform.m_Parent == null && !go.m_DontDestroyOnLoad && !go.m_IsPrefab)
                    {
                        DestroyNow(go);
                    }
                }
                Application.s_LoadedLevel = load.index;
                Application.s_LoadedLevelName = s_Levels[load.index].Key;
            }
            Action build = s_Levels[load.index].Value;
            if (build != null)
            {
                Build(build);
            }
            load.operation.m_Done = true;
            SendToAll("OnLevelWasLoaded", load.index);
        }
    }
}
