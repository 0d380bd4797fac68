using Galnenix;
using UnityEngine;

/// <summary>
/// Base for rigidbody performers
/// </summary>
public abstract class AbstractRigidbodyPerformer : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of rigidbody to affect
	/// </summary>
	[OutgoingTarget]
	public Rigidbody[] RigidbodiesToAffect = new Rigidbody[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per live entry only; null and destroyed entries never reach it.
	/// </summary>
	protected abstract TriggerResult Trigger(Rigidbody target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. A null or destroyed entry adds a failure, the remaining
		// entries still run, and times add up.
		TriggerResult result = new TriggerResult(this);
		foreach (Rigidbody target in RigidbodiesToAffect)
		{
			result.AddResult(target != null ? Trigger(target) : new TriggerResult(this, 0f, false));
		}
		return result;
	}

	#endregion Protected Methods
}
