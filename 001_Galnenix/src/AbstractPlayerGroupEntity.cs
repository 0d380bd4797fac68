using Galnenix;
using UnityEngine;

/// <summary>
/// Base for player groups
/// </summary>
public abstract class AbstractPlayerGroupEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of player group to affect
	/// </summary>
	[OutgoingTarget]
	public PlayerGroup[] PlayerGroups = new PlayerGroup[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called for every group in the array, nulls included.
	/// </summary>
	protected abstract TriggerResult Trigger(PlayerGroup target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array succeeds with zero time. Failures are combined with AND and times are
		// summed.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (PlayerGroup target in PlayerGroups)
		{
			TriggerResult targetResult = Trigger(target);
			result.IsSuccessful &= targetResult.IsSuccessful;
			result.TimeToExecute += targetResult.TimeToExecute;
		}
		return result;
	}

	#endregion Protected Methods
}
