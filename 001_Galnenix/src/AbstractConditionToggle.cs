using Galnenix;
using UnityEngine;

/// <summary>
/// Reads each condition's flag, applies the toggle rule, and writes back the result.
/// </summary>
public abstract class AbstractConditionToggle : AbstractConditionEntity
{
	#region Inspector Members

	/// <summary>
	/// Type of toggle
	/// </summary>
	public ToggleType Toggle = ToggleType.Toggle;

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Gets the current value of the component being toggled
	/// </summary>
	protected abstract bool GetCurrent(AbstractCondition target);

	/// <summary>
	/// Sets the current value of the component being toggled
	/// </summary>
	protected abstract TriggerResult SetCurrent(AbstractCondition target, bool current);

	/// <summary>
	/// Toggle the condition.
	/// </summary>
	/// <param name="condition">Condition to toggle.</param>
	protected override TriggerResult Trigger(AbstractCondition condition)
	{
		// A plain null check; a destroyed condition is not filtered out here.
		if (condition != null)
		{
			return ToggleEntity(condition);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	protected TriggerResult ToggleEntity(AbstractCondition target)
	{
		// The current value must be read first, because Toggle mode flips it, while the other
		// modes may ignore it.
		bool current = GetCurrent(target);
		bool toggleValue = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggleValue);
	}

	#endregion Protected Methods
}
