// Stand-in for the engine's QualitySettings and RenderSettings: plain static stores of the values set on them.
namespace UnityEngine
{
    public enum AnisotropicFiltering
    {
        Disable = 0,
        Enable = 1,
        ForceEnable = 2
    }

    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public static partial class QualitySettings
    {
        /// <summary>
        /// Plain fields that only hold what is set, unlike Unity, whose quality values come from
        /// the active quality level and change rendering.
        /// </summary>
        public static AnisotropicFiltering anisotropicFiltering = AnisotropicFiltering.Enable;
        public static int masterTextureLimit;
        public static int pixelLightCount = 4;
        public static bool softVegetation = true;

        internal static void ResetQuality()
        {
            anisotropicFiltering = AnisotropicFiltering.Enable;
            masterTextureLimit = 0;
            pixelLightCount = 4;
            softVegetation = true;
        }
    }

    public static partial class RenderSettings
    {
        public static FogMode fogMode = FogMode.ExponentialSquared;
        public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity = 0.01f;
        public static float fogEndDistance = 300f;
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static float flareStrength = 1f;

        internal static void ResetRender()
        {
            fogMode = FogMode.ExponentialSquared;
            fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
            fogDensity = 0.01f;
            fogEndDistance = 300f;
            ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
            flareStrength = 1f;
        }
    }
}
