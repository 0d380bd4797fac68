// Stand-in for the engine's Time: a frame clock that EngineLoop.Frame advances by the host's step.
namespace UnityEngine
{
    public static partial class Time
    {
        internal static double s_Time;
        static float s_DeltaTime;
        static int s_FrameCount;

        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float time
        {
            get { return (float)s_Time; }
        }

        // Follows the frame clock, so that runs are repeatable.
        public static float realtimeSinceStartup
        {
            get { return (float)s_Time; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        internal static void Advance(float deltaTime)
        {
            s_FrameCount++;
            s_DeltaTime = deltaTime;
            s_Time += deltaTime;
        }

        internal static void Reset()
        {
            s_Time = 0;
            s_DeltaTime = 0f;
            s_FrameCount = 0;
        }
    }
}
