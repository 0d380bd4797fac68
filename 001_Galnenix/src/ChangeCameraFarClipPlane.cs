/*
 * Sets a camera's far clip plane from the NearClipPlane field when triggered; a missing camera
 * reports failure.
 */
using UnityEngine;

/// <summary>
/// Changes the camera's far clip plane.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Variables/Change Camera Far Clip Plane")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Far Clip Plane")]
public class ChangeCameraFarClipPlane : AbstractCameraEntity
{
    /// <summary>
    /// This value is assigned to farClipPlane; nearClipPlane is never touched.
    /// </summary>
    public float NearClipPlane;

    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.farClipPlane = NearClipPlane;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
