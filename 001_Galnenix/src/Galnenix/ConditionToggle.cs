/*
 * Lets the toggle logic of the base class read and write whether an AbstractCondition is met. Each
 * write is reported as successful with zero time.
 */
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Toggles the condition to a specified condition.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Condition/Condition Toggle")]
	[GalnenixLogicMenu("Performer/Condition/Condition Toggle")]
	public class ConditionToggle : AbstractConditionToggle
	{
		protected override bool GetCurrent(AbstractCondition target)
		{
			return target.IsConditionMet();
		}

		protected override TriggerResult SetCurrent(AbstractCondition target, bool current)
		{
			// The value passed in is the one the base class chose, and it is handed on unchanged.
			target.SetCondition(current);
			return new TriggerResult(this, 0.0f, true);
		}
	}
}
