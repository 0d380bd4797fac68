/*
 * Replaces the set of layers a camera draws with the chosen LayerMask.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Culling Mask")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Culling Mask")]
public class ChangeCameraCullingMask : AbstractCameraEntity {

	public LayerMask CullingMask;

	protected override TriggerResult Trigger(Camera camera) {
		if (camera) {
			// LayerMask converts implicitly to the int bit mask that the camera stores, one bit
			// per layer.
			camera.cullingMask = CullingMask;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
	}
}
