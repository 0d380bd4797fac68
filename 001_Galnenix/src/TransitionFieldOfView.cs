/*
 * Sets a camera's field of view to the serialized fieldOfView value in one step, reporting failure
 * when no camera is supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the camera's fov from the value set in the inspector.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Variables/Change Camera Field Of View")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Field Of View")]
public class TransitionFieldOfView : AbstractCameraEntity
{
    /// <summary>
    /// Private but serialized, so it is edited in the inspector; the default 0 is applied as is
    /// unless it is changed there.
    /// </summary>
    [SerializeField]
    private float fieldOfView = 0f;

    protected override Galnenix.TriggerResult Trigger(Camera cameraComponent)
    {
        if (cameraComponent != null)
        {
            cameraComponent.fieldOfView = fieldOfView;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
