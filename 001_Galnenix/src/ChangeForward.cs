/*
 * Turns a Transform so that its forward axis points along a chosen direction.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Forward")]
[GalnenixLogicMenu("Performer/Component/Transform/Variables/Change Forward")]
public class ChangeForward : AbstractTransformPerformer {
	public Vector3 Forward;

	protected override TriggerResult Trigger(Transform transformToAffect) {
		if (transformToAffect) {
			// Forward is a world-space direction. Setting it rotates the transform and ignores the
			// vector's length.
			transformToAffect.forward = Forward;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
