using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joints Limits")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joints Limits")]
public class ChangeHingeJointsLimits : AbstractHingeJointEntity {

	public HingeJointLimits JointLimits;

	/// <summary>
	/// Same copy-then-assign-back pattern for the JointLimits struct.
	/// </summary>
	protected override TriggerResult Trigger(HingeJoint hingeJoint) {
		if (hingeJoint) {
			var joints = hingeJoint.limits;
			joints.max = JointLimits.Max;
			joints.min = JointLimits.Min;
			joints.maxBounce = JointLimits.MaxBounce;
			joints.minBounce = JointLimits.MinBounce;
			hingeJoint.limits = joints;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
	}
}
