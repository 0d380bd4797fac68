using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Enumerates the amount of triggers it reaches. If the expected amount of triggers is reached or endlessly, the condition is considered to be true.
	/// </summary>
	[GalnenixLogicMenu("Condition/Enumeration")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Enumeration")]
	public class EnumerationCondition : AbstractCondition
	{
		/// <summary>
		/// The number of triggers to reach to finish this condition. If -1 is entered, it will count endlessly.
		/// </summary>
		public int CountToReach = 10;

		/// <summary>
		/// The current number of the accumulated triggers.
		/// </summary>
		public int CurrentCount = 0;

		/// <summary>
		/// An int value adds that amount, for example CurrentCount 3 with value 5 becomes 8; any
		/// other value, including null, adds one.
		/// </summary>
		protected override TriggerResult OnActivatedByTrigger(object value = null)
		{
			if (value != null && value is int)
			{
				int count = (int)value;
				// Negative ints lower the count.
				CurrentCount += count;
			}
			else
			{
				CurrentCount++;
			}

			// Restart the counter if it has reached the roof (never say never!)
			if (CurrentCount == int.MaxValue)
			{
				CurrentCount = 0;
			}

			return new TriggerResult(this, 0.0f, true);
		}

		protected override bool IsConditionSatisfied()
		{
			// CountToReach of -1 is always satisfied regardless of CurrentCount.
			return IsTriggerCounterEndless() || IsTriggerCounterValid();
		}

		/// <summary>
		/// Checks if the amount of triggers are reached.
		/// </summary>
		/// <returns>True if the amount of triggers is reached. False if not reached.</returns>
		private bool IsTriggerCounterValid()
		{
			// Satisfied once the count reaches or passes the target, for example 10 or more with
			// the default of 10.
			return CurrentCount >= CountToReach;
		}

		/// <summary>
		/// Checks if the trigger counter counts endlessly.
		/// </summary>
		/// <returns>True if the count to reach equals -1. False if count to reach has a reasonable value.</returns>
		private bool IsTriggerCounterEndless()
		{
			return CountToReach == -1;
		}

		/// <summary>
		/// Forcing the state writes the counter so later checks agree: met jumps to the target,
		/// unmet resets to zero.
		/// </summary>
		protected override void SetConditionState(bool isConditionMet)
		{
			if (isConditionMet)
			{
				// With CountToReach -1 this stores -1, which still reads as met.
				CurrentCount = CountToReach;
			}
			else
			{
				CurrentCount = 0;
			}
		}
	}
}
