/*
 * Sets a camera's aspect ratio to the AspectRatio field when triggered, failing only when no
 * camera is supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the aspect ratio for a camera.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Variables/Change Camera Aspect")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Aspect")]
public class ChangeCameraAspect : AbstractCameraEntity
{
    /// <summary>
    /// Width divided by height, e.g. 1920 / 1080 ≈ 1.78; the default of 0 is written as is.
    /// </summary>
    public float AspectRatio;

    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.aspect = AspectRatio;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
