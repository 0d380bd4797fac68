// Part of the engine's plain stand-in: resets the static state of the components part (network, social, settings, GUI, gravity, shaders).
namespace UnityEngine
{
    public static partial class EngineLoop
    {
        static partial void ResetComponents()
        {
            Network.ResetNetwork();
            Social.ResetSocial();
            QualitySettings.ResetQuality();
            RenderSettings.ResetRender();
            GUI.ResetGUI();
            Gizmos.color = Color.white;
            Physics.ResetPhysics();
            Shader.ResetShaders();
        }
    }
}
