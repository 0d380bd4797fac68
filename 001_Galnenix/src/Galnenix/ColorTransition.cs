using System.Collections;
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Coroutines that fade a colour from one value to another over a time in seconds, one step a
    /// frame. Each ends exactly on the target colour; a time of zero or less sets it at once.
    /// </summary>
    public static class ColorTransition
    {
        public static IEnumerator LerpFogColor(Color from, Color to, float time)
        {
            return Run(color => RenderSettings.fogColor = color, from, to, time);
        }

        public static IEnumerator LerpLightColor(Light light, Color from, Color to, float time)
        {
            return Run(color => light.color = color, from, to, time);
        }

        public static IEnumerator LerpMaterialColor(Material material, Color from, Color to, float time)
        {
            return Run(color => material.color = color, from, to, time);
        }

        private static IEnumerator Run(System.Action<Color> apply, Color from, Color to, float time)
        {
            float elapsed = 0f;
            while (elapsed < time)
            {
                apply(Color.Lerp(from, to, elapsed / time));
                yield return null;
                elapsed += Time.deltaTime;
            }
            apply(to);
        }
    }
}
