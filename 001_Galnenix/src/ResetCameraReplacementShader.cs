using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Makes the camera render with the same shader it would have used otherwise.
/// See: http://docs.unity3d.com/Documentation/ScriptReference/Camera.ResetReplacementShader.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Reset Camera Replacement Shader")]
[GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Reset Camera Replacement Shader")]
public class ResetCameraReplacementShader : AbstractCameraEntity
{
    /// <summary>
    /// A missing camera returns a failed result; otherwise any replacement shader is cleared.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.ResetReplacementShader();
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
