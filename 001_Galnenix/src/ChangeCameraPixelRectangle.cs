/*
 * Assigns the stored rectangle to the camera's pixelRect on trigger, so the camera draws only into
 * that part of the screen. A missing camera gives a failed result and changes nothing.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Sets where on the screen the camera is rendered, in pixel coordinates.
/// http://docs.unity3d.com/Documentation/ScriptReference/Camera-pixelRect.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Pixel Rectangle")]
[GalnenixLogicMenuAttribute("Performer/Behaviour/Camera/Variables/Change Camera Pixel Rectangle")]
public class ChangeCameraPixelRectangle : AbstractCameraEntity
{
    /// <summary>
    /// This is given in pixels, not in the 0 to 1 fractions that Camera.rect uses.
    /// </summary>
    public Rect PixelRectangle;

    protected override Galnenix.TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.pixelRect = PixelRectangle;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
