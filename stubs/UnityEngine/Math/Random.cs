// Stand-in for the engine's Random: one shared System.Random behind the engine's static calls.
namespace UnityEngine
{
    public static partial class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // 0..1, both ends included.
        public static float value
        {
            get { return generator.Next(0, 16777217) / 16777216f; }
        }

        // min..max, both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // A uniformly random point in the ball of radius 1.
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 p;
                do
                {
                    p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (p.sqrMagnitude > 1f);
                return p;
            }
        }

        // min..max-1: max is excluded. Reversed bounds give max+1..min.
        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : max < min ? generator.Next(max + 1, min + 1) : min;
        }
    }
}
