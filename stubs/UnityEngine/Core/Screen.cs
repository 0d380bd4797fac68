// Stand-in for the engine's Screen and ScreenCapture: a screen size and density the host sets, and screenshots recorded, not taken.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width = 800;
        public static int height = 600;
        public static float dpi = 96f;
        public static int sleepTimeout = -2;

        internal static void Reset()
        {
            width = 800;
            height = 600;
            dpi = 96f;
            sleepTimeout = -2;
        }
    }

    public static partial class ScreenCapture
    {
        // The last screenshot asked for, for the host to read.
        public static string LastPath { get; private set; }
        public static int LastSuperSize { get; private set; }

        public static void CaptureScreenshot(string filename)
        {
            CaptureScreenshot(filename, 0);
        }

        public static void CaptureScreenshot(string filename, int superSize)
        {
            LastPath = filename;
            LastSuperSize = superSize;
        }

        internal static void Reset()
        {
            LastPath = null;
            LastSuperSize = 0;
        }
    }
}
