/*
 * Sets the damper of each spring joint in the inherited SpringJointsToAffect array to one
 * inspector value, reporting success per joint.
 */
using Galnenix;
using UnityEngine;

public class ChangeSpringJointDamper : AbstractSpringJointEntity
{
	#region Inspector Members

	public float Damper;

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Triggers SpringJoint.
	/// </summary>
	/// <param name="springJoint">SpringJoint to affect</param>
	protected override TriggerResult Trigger(SpringJoint springJoint)
	{
		// A null or destroyed joint fails, which makes the combined activation unsuccessful.
		if (springJoint)
		{
			springJoint.damper = Damper;
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
