// Stand-in for the engine's immediate-mode GUI and Gizmos: GUI keeps its colour and records what was drawn; Gizmos draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class GUI
    {
        public static Color color = Color.white;

        // One drawn texture: the GUI colour at the time.
        public partial struct DrawnTexture
        {
            public Color color;
        }

        // Every DrawTexture call, for a host or a test to read.
        public static List<DrawnTexture> drawnTextures = new List<DrawnTexture>();

        internal static void ResetGUI()
        {
            color = Color.white;
            drawnTextures.Clear();
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            DrawnTexture drawn = new DrawnTexture();
            drawn.color = color;
            drawnTextures.Add(drawn);
        }
    }

    public static partial class Gizmos
    {
        public static Color color = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }
}
