using System.Collections;
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Coroutines that move a transform or a rigidbody from a start point to an end point over a
    /// time in seconds, one step a frame, with the easing their names say. Each ends exactly on the
    /// end point; a time of zero or less jumps there at once.
    /// </summary>
    public static class Move
    {
        public static IEnumerator LerpTransform(Transform transform, Vector3 start, Vector3 end, float time)
        {
            return Run(position => transform.position = position, start, end, time, t => t);
        }

        public static IEnumerator LerpRigidbody(Rigidbody rigidbody, Vector3 start, Vector3 end, float time)
        {
            return Run(position => rigidbody.position = position, start, end, time, t => t);
        }

        /// <summary>
        /// Overshoots the end point and springs back onto it.
        /// </summary>
        public static IEnumerator BerpRigidbody(Rigidbody rigidbody, Vector3 start, Vector3 end, float time)
        {
            return Run(position => rigidbody.position = position, start, end, time, Berp);
        }

        /// <summary>
        /// Starts slowly and speeds up towards the end point.
        /// </summary>
        public static IEnumerator CoserpRigidbody(Rigidbody rigidbody, Vector3 start, Vector3 end, float time)
        {
            return Run(position => rigidbody.position = position, start, end, time, t => 1f - Mathf.Cos(t * Mathf.PI * 0.5f));
        }

        /// <summary>
        /// Starts quickly and slows down towards the end point.
        /// </summary>
        public static IEnumerator SinerpRigidbody(Rigidbody rigidbody, Vector3 start, Vector3 end, float time)
        {
            return Run(position => rigidbody.position = position, start, end, time, t => Mathf.Sin(t * Mathf.PI * 0.5f));
        }

        /// <summary>
        /// Eases in and out: slow at both ends, fastest halfway.
        /// </summary>
        public static IEnumerator HermiteRigidbody(Rigidbody rigidbody, Vector3 start, Vector3 end, float time)
        {
            return Run(position => rigidbody.position = position, start, end, time, t => t * t * (3f - 2f * t));
        }

        private static float Berp(float t)
        {
            return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t) * (1f + (1.2f * (1f - t)));
        }

        /// <summary>
        /// Places the start point on the first frame, then advances by Time.deltaTime each frame
        /// and places the end point once the time has passed, without waiting another frame.
        /// </summary>
        private static IEnumerator Run(System.Action<Vector3> place, Vector3 start, Vector3 end, float time, System.Func<float, float> ease)
        {
            float elapsed = 0f;
            while (elapsed < time)
            {
                place(start + (end - start) * ease(elapsed / time));
                yield return null;
                elapsed += Time.deltaTime;
            }
            place(end);
        }
    }
}
