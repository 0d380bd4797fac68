/*
 * When triggered, writes the stored CameraClearFlags value onto the target camera and reports
 * success. With no camera it returns a failed result and changes nothing.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Changes the Camera Clear Flags.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Clear Flags")]
[GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Variables/Change Camera Clear Flags")]
public class ChangeCameraClearFlags : AbstractCameraEntity
{
    /// <summary>
    /// If this is never assigned, it holds the enum's default value, and that value is still
    /// written to the camera.
    /// </summary>
    public CameraClearFlags CameraClearFlags;

    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.clearFlags = CameraClearFlags;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
