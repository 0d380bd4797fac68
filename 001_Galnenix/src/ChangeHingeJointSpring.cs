/*
 * Replaces the spring, damper and target angle in a HingeJoint's spring settings.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joint Spring")]
[GalnenixLogicMenu("Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joint Spring")]
public class ChangeHingeJointSpring : AbstractHingeJointEntity {

	public float Spring;
	public float Damper;
	public float TargetPosition;

	protected override TriggerResult Trigger(HingeJoint hingeJoint) {
		if (hingeJoint) {
			// JointSpring is a struct, so it is copied, edited and written back. Without the final
			// assignment the joint keeps its old spring.
			var spring = hingeJoint.spring;
			spring.damper = Damper;
			spring.spring = Spring;
			spring.targetPosition = TargetPosition;
			hingeJoint.spring = spring;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
	}
}
