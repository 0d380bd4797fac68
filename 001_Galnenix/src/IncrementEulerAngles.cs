/*
 * Turns a Transform in world space by a fixed number of degrees per axis on each trigger.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Increment Euler Angles")]
[GalnenixLogicMenu("Performer/Component/Transform/Variables/Increment Euler Angles")]
public class IncrementEulerAngles : AbstractTransformPerformer {
	public Vector3 EulerAnglesIncrement = new Vector3(0f, 0f, 0f);

	protected override TriggerResult Trigger(Transform transformToAffect) {
		if (transformToAffect != null) {
			// The current world angles and the increment go through IncrementDegrees, and the
			// result is written back, so repeated triggers keep turning.
			transformToAffect.eulerAngles = Vector3Extension.IncrementDegrees(transformToAffect.eulerAngles, EulerAnglesIncrement);
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
