using Galnenix;
using UnityEngine;

/// <summary>
/// Base for entities
/// </summary>
public abstract class AbstractSpringJointEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of entity to affect
	/// </summary>
	[OutgoingTarget]
	public SpringJoint[] SpringJointsToAffect = new SpringJoint[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called once per array entry, including null or destroyed entries, so overrides must handle a
	/// missing joint.
	/// </summary>
	protected abstract TriggerResult Trigger(SpringJoint target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// Starts as success with zero time, so an empty array reports success. Any failed entry
		// turns the whole result false.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (SpringJoint target in SpringJointsToAffect)
		{
			TriggerResult targetResult = Trigger(target);
			// One missing joint marks the whole activation failed, but the remaining joints are
			// still changed.
			result.IsSuccessful &= targetResult.IsSuccessful;
			result.TimeToExecute += targetResult.TimeToExecute;
		}
		return result;
	}

	#endregion Protected Methods
}
