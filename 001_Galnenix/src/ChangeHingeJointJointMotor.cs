using Galnenix;
using UnityEngine;

/// <summary>
/// Change Joint Motor
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joint Joint Motor")]
[GalnenixLogicMenu("Performer/Component/Joint/Hinge Joint/Variables/Change Hinge Joint Joint Motor")]
public class ChangeHingeJointJointMotor : AbstractHingeJointEntity
{
	/// <summary>
	/// These three values replace the motor settings wholesale on every activation.
	/// </summary>
	public float Force;
	public bool FreeSpin;
	public float TargetVelocity;
	#region Protected Methods

	/// <summary>
	/// Triggers HingeJoint.
	/// </summary>
	/// <param name="hingeJoint">HingeJoint to affect</param>
	protected override TriggerResult Trigger(HingeJoint hingeJoint)
	{
		if (hingeJoint)
		{
			// JointMotor is a struct, so the copy is edited and then written back. Without the
			// write back the joint would keep its old motor.
			JointMotor motor = hingeJoint.motor;
			motor.force = Force;
			motor.freeSpin = FreeSpin;
			motor.targetVelocity = TargetVelocity;
			hingeJoint.motor = motor;
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
