using Galnenix;
using UnityEngine;

/// <summary>
/// Base Box Collider
/// </summary>
public abstract class AbstractBoxColliderEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of box collider to affect
	/// </summary>
	[OutgoingTarget]
	public BoxCollider[] BoxCollidersToAffect = new BoxCollider[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per array entry, nulls included, so overrides must check the collider themselves.
	/// </summary>
	protected abstract TriggerResult Trigger(BoxCollider target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. One failing entry fails the total but does not stop the
		// remaining entries.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (BoxCollider target in BoxCollidersToAffect)
		{
			TriggerResult targetResult = Trigger(target);
			result.IsSuccessful &= targetResult.IsSuccessful;
			result.TimeToExecute += targetResult.TimeToExecute;
		}
		return result;
	}

	#endregion Protected Methods
}
