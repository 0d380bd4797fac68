/*
 * Starts turning a Transform from its current rotation toward another Transform's rotation over a
 * set time.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Transform/Lerp Rotation Over Time")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Rotation Over Time")]
public class LerpRotationOverTime : AbstractTransformPerformer {
	public Transform RotationToLerpToward;
	public float TimeItTakesToLerp = 1f;
	private Quaternion startingRotation;

	protected override TriggerResult Trigger(Transform transformToAffect) {
		if (transformToAffect && RotationToLerpToward) {
            // The start is captured at trigger time, so repeated runs begin from the current
            // rotation.
            startingRotation = transformToAffect.rotation;
			this.LerpRotationOverTime(transformToAffect, startingRotation, RotationToLerpToward.rotation, TimeItTakesToLerp);
			// Reporting the lerp time as the wait lets the chain continue only after the turn
			// should be done.
			return new TriggerResult(this, TimeItTakesToLerp, true);
		}
        return new TriggerResult(this, 0f, false);
	}
}
