using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the background color of an attached or targeted camera.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Background Color")]
[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Background Color")]
public class ChangeCameraBackgroundColor : AbstractCameraEntity
{
    /// <summary>
    /// The new background color of the camera.
    /// </summary>
    public Color Color;

    /// <summary>
    /// Sets the background color the camera clears to; a missing camera reports failure.
    /// </summary>
    protected override TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.backgroundColor = Color;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
