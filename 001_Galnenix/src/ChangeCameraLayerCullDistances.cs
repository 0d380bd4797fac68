/*
 * Assigns an inspector array of per-layer cull distances to a target camera when triggered, and
 * fails only when the camera is missing.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Layer Cull Distances"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Layer Cull Distances")]
public class ChangeCameraLayerCullDistances : AbstractCameraEntity
{
    /// <summary>
    /// This array is handed to the camera as it is, including null, and each entry belongs to the
    /// layer with that index.
    /// </summary>
    public float[] LayerCullDistances = null;

    protected override TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            camera.layerCullDistances = this.LayerCullDistances;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
