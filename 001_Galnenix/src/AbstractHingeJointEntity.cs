using Galnenix;
using UnityEngine;

/// <summary>
/// Base for entities
/// </summary>
public abstract class AbstractHingeJointEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of entity to affect
	/// </summary>
	[OutgoingTarget]
	public HingeJoint[] HingeJointsToAffect = new HingeJoint[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called for every array entry, null ones included, so overrides must check the joint
	/// themselves.
	/// </summary>
	protected abstract TriggerResult Trigger(HingeJoint target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success with zero time. Any failing entry makes the total fail, and
		// times add up.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (HingeJoint target in HingeJointsToAffect)
		{
			TriggerResult targetResult = Trigger(target);
			result.IsSuccessful &= targetResult.IsSuccessful;
			result.TimeToExecute += targetResult.TimeToExecute;
		}
		return result;
	}

	#endregion Protected Methods
}
