using UnityEngine;

namespace Galnenix
{
    public static class TransformExtension
    {
        /// <summary>
        /// Places the transform the fraction t (clamped to 0..1) of the way from one point to the
        /// other, in world space.
        /// </summary>
        public static void LerpPosition(this Transform transform, Vector3 from, Vector3 to, float t)
        {
            transform.position = Vector3.Lerp(from, to, t);
        }

        /// <summary>
        /// Turns the transform the fraction t (clamped to 0..1) of the way from one rotation to the
        /// other, in world space.
        /// </summary>
        public static void LerpRotation(this Transform transform, Quaternion from, Quaternion to, float t)
        {
            transform.rotation = Quaternion.Lerp(from, to, t);
        }

        /// <summary>
        /// The same with the rotations given as Euler angles in degrees.
        /// </summary>
        public static void LerpRotation(this Transform transform, Vector3 from, Vector3 to, float t)
        {
            transform.LerpRotation(Quaternion.Euler(from), Quaternion.Euler(to), t);
        }
    }
}
