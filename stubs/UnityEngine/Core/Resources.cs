// Stand-in for the engine's Resources: Load returns what the host registered under that path.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        // The host's registration of an asset under a path.
        public static void Register(string path, Object asset)
        {
            s_Assets[path] = asset;
        }

        public static Object Load(string path)
        {
            Object asset;
            return s_Assets.TryGetValue(path, out asset) ? asset : null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation operation = new AsyncOperation();
            operation.m_Done = true;
            return operation;
        }

        internal static void Reset()
        {
            s_Assets.Clear();
        }
    }
}
