using UnityEngine;

namespace Galnenix
{
    public static class Math
    {
        /// <summary>
        /// Interpolates between from and to with t clamped to 0..1, so t past 1 gives to.
        /// </summary>
        public static float Lerp(float from, float to, float t)
        {
            return Mathf.Lerp(from, to, t);
        }
    }
}
