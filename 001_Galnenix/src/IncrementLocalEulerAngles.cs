/*
 * Turns a Transform by a fixed degree step per axis, relative to its parent, on each trigger.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Transform/Variables/Increment Local Euler Angles")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Increment Local Euler Angles")]
public class IncrementLocalEulerAngles : AbstractTransformPerformer {
	public Vector3 EulerAnglesIncrement = new Vector3(0f, 0f, 0f);

	protected override TriggerResult Trigger(Transform transformToAffect) {
		if (transformToAffect) {
			// Uses localEulerAngles, so on a child object the step follows the parent's axes; with
			// no parent it matches the world version.
			var eulerAngles = Vector3Extension.IncrementDegrees(transformToAffect.localEulerAngles, EulerAnglesIncrement);
			transformToAffect.localEulerAngles = eulerAngles;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
