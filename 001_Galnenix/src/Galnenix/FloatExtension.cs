using UnityEngine;

namespace Galnenix
{
    public static class FloatExtension
    {
        public static bool IsZero(this float value)
        {
            return Mathf.Approximately(value, 0f);
        }

        public static float Clamp(this float value, float min, float max)
        {
            return Mathf.Clamp(value, min, max);
        }

        /// <summary>
        /// Interpolates from this value towards to, with t clamped to 0..1.
        /// </summary>
        public static float Lerp(this float value, float to, float t)
        {
            return Mathf.Lerp(value, to, t);
        }

        public static float ClampBetween0And1(this float value)
        {
            return Mathf.Clamp01(value);
        }

        /// <summary>
        /// Clamps, not wraps: 400 gives 360 and -10 gives 0.
        /// </summary>
        public static float ClampBetween0And360(this float value)
        {
            return Mathf.Clamp(value, 0f, 360f);
        }

        /// <summary>
        /// Wraps into 0 (included) to 360 (excluded): 370 gives 10, 360 gives 0 and -10 gives 350.
        /// </summary>
        public static float ClampBetween0And360WithWrap(this float value)
        {
            float wrapped = value % 360f;
            return wrapped < 0f ? wrapped + 360f : wrapped;
        }
    }
}
