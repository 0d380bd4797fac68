using Galnenix;
using UnityEngine;

/// <summary>
/// Base for colliders
/// </summary>
public abstract class AbstractColliderEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of collider to affect
	/// </summary>
	[OutgoingTarget]
	public Collider[] CollidersToAffect = new Collider[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per live entry only; null and destroyed entries never reach it.
	/// </summary>
	protected abstract TriggerResult Trigger(Collider target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. A null or destroyed entry adds a failure, the remaining
		// entries still run, and times add up.
		TriggerResult result = new TriggerResult(this);
		foreach (Collider target in CollidersToAffect)
		{
			result.AddResult(target != null ? Trigger(target) : new TriggerResult(this, 0f, false));
		}
		return result;
	}

	#endregion Protected Methods
}
