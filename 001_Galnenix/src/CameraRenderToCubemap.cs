/*
 * Renders the given camera into the Cubemap field, limited to the faces selected by the FaceMask
 * bitmask.
 */
using UnityEngine;

/// <summary>
/// Camera's can be set to render to a cubemap.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Camera Render To Cubemap")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Camera Render To Cubemap")]
public class CameraRenderToCubemap : AbstractCameraEntity
{
    public Cubemap Cubemap;
    public int FaceMask;

    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        // Success needs both a camera and a true result from RenderToCubemap, so a failed render
        // reports false just as a missing camera does.
        if (camera && camera.RenderToCubemap(Cubemap, FaceMask))
        {
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
