/*
 * Sets a target camera's field of view to a fixed inspector value on each trigger, and reports
 * failure when no camera is given.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Field Of View"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Field Of View")]
public class ChangeCameraFieldOfView : AbstractCameraEntity
{
    /// <summary>
    /// No range is enforced, so the default of 0 is applied if the value is left unchanged.
    /// </summary>
    [SerializeField]
    private float fieldOfView = 0.0f;

    protected override TriggerResult Trigger(Camera camera)
    {
        if (camera != null)
        {
            camera.fieldOfView = fieldOfView;

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
