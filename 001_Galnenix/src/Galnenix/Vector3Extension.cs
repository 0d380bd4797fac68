using UnityEngine;

namespace Galnenix
{
    public static class Vector3Extension
    {
        /// <summary>
        /// Adds the increment to the angles axis by axis and wraps each sum into 0 to 360, so
        /// (0, 350, 0) plus (0, 20, 0) gives (0, 10, 0).
        /// </summary>
        public static Vector3 IncrementDegrees(this Vector3 degrees, Vector3 increment)
        {
            return new Vector3((degrees.x + increment.x).ClampBetween0And360WithWrap(),
                               (degrees.y + increment.y).ClampBetween0And360WithWrap(),
                               (degrees.z + increment.z).ClampBetween0And360WithWrap());
        }
    }
}
