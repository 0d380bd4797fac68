using System.Collections;
using UnityEngine;

namespace Galnenix
{
    public static class MonoBehaviourExtension
    {
        /// <summary>
        /// Starts, on the behaviour, a coroutine that turns the transform from one rotation to the
        /// other over the time in seconds, one step a frame, ending exactly on the target rotation.
        /// </summary>
        public static Coroutine LerpRotationOverTime(this MonoBehaviour behaviour, Transform transform, Quaternion from, Quaternion to, float time)
        {
            return behaviour.StartCoroutine(LerpRotation(transform, from, to, time));
        }

        private static IEnumerator LerpRotation(Transform transform, Quaternion from, Quaternion to, float time)
        {
            float elapsed = 0f;
            while (elapsed < time)
            {
                transform.rotation = Quaternion.Lerp(from, to, elapsed / time);
                yield return null;
                elapsed += Time.deltaTime;
            }
            transform.rotation = to;
        }
    }
}
