using Galnenix;
using UnityEngine;

/// <summary>
/// Base for configurable joints
/// </summary>
public abstract class AbstractConfigurableJointEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of configurable joint to affect
	/// </summary>
	[OutgoingTarget]
	public ConfigurableJoint[] ConfigurableJointsToAffect = new ConfigurableJoint[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per live entry only; null and destroyed entries never reach it.
	/// </summary>
	protected abstract TriggerResult Trigger(ConfigurableJoint target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. A null or destroyed entry adds a failure, the remaining
		// entries still run, and times add up.
		TriggerResult result = new TriggerResult(this);
		foreach (ConfigurableJoint target in ConfigurableJointsToAffect)
		{
			result.AddResult(target != null ? Trigger(target) : new TriggerResult(this, 0f, false));
		}
		return result;
	}

	#endregion Protected Methods
}
