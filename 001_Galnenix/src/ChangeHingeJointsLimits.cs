/*
 * Copies the min and max angles and their bounciness from a HingeJointLimits value onto a
 * HingeJoint's limits.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joints Limits")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joints Limits")]
public class ChangeHingeJointsLimits : AbstractHingeJointEntity {

	public HingeJointLimits JointLimits;

	protected override TriggerResult Trigger(HingeJoint hingeJoint) {
		if (hingeJoint) {
			// limits returns a struct copy, so all four fields are set on the copy, and only the
			// assignment after them updates the joint.
			var limits = hingeJoint.limits;
			limits.max = JointLimits.Max;
			limits.min = JointLimits.Min;
			limits.maxBounce = JointLimits.MaxBounce;
			limits.minBounce = JointLimits.MinBounce;
			hingeJoint.limits = limits;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
	}
}
