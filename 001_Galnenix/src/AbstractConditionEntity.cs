using Galnenix;
using UnityEngine;

/// <summary>
/// Base for conditions
/// </summary>
public abstract class AbstractConditionEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of condition to affect
	/// </summary>
	[OutgoingTarget]
	public AbstractCondition[] ConditionsToAffect = new AbstractCondition[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per entry, nulls included.
	/// </summary>
	protected abstract TriggerResult Trigger(AbstractCondition target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// An empty array gives success. Any failed entry fails the combined result.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (AbstractCondition target in ConditionsToAffect)
		{
			TriggerResult targetResult = Trigger(target);
			result.IsSuccessful &= targetResult.IsSuccessful;
			result.TimeToExecute += targetResult.TimeToExecute;
		}
		return result;
	}

	#endregion Protected Methods
}
