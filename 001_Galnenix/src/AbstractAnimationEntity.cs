using Galnenix;
using UnityEngine;

/// <summary>
/// Base for animations
/// </summary>
public abstract class AbstractAnimationEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of animation to affect
	/// </summary>
	[OutgoingTarget]
	public Animation[] AnimationsToAffect = new Animation[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per live entry only; null and destroyed entries never reach it.
	/// </summary>
	protected abstract TriggerResult Trigger(Animation target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. A null or destroyed entry adds a failure, the remaining
		// entries still run, and times add up.
		TriggerResult result = new TriggerResult(this);
		foreach (Animation target in AnimationsToAffect)
		{
			result.AddResult(target != null ? Trigger(target) : new TriggerResult(this, 0f, false));
		}
		return result;
	}

	#endregion Protected Methods
}
