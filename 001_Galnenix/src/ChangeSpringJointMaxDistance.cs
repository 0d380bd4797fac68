/*
 * Sets maxDistance on each spring joint in the inherited SpringJointsToAffect array to one
 * inspector value. The base class ANDs the per-joint success flags and sums their times.
 */
using Galnenix;
using UnityEngine;

/// <summary>
/// Change maxDistance
/// </summary>
[GalnenixLogicMenu("Performer/Component/Joint/Spring Joint/Variables/Change Spring Joint Max Distance")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Spring Joint/Variables/Change Spring Joint Max Distance")]
public class ChangeSpringJointMaxDistance : AbstractSpringJointEntity
{
	#region Inspector Members

	public float MaxDistance;

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Triggers SpringJoint.
	/// </summary>
	/// <param name="springJoint">SpringJoint to affect</param>
	protected override TriggerResult Trigger(SpringJoint springJoint)
	{
		// Unity's bool conversion is false for null or destroyed joints. Such an entry returns
		// failure, which marks the whole activation unsuccessful while the other joints are still
		// changed.
		if (springJoint)
		{
			springJoint.maxDistance = MaxDistance;
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
