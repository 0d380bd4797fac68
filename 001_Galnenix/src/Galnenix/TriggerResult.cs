using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// What one activation reports: whether it succeeded, and how long the chain waits before the
	/// next links run (seconds, and an optional yield instruction such as a coroutine or an async
	/// operation). New results succeed with no wait.
	/// </summary>
	public class TriggerResult
	{
		public TriggerResult(Component source, float timeToExecute = 0f, bool success = true)
		{
			TimeToExecute = timeToExecute;
			IsSuccessful = success;
		}

		/// <summary>
		/// A successful result whose wait is the given instruction, for example the coroutine of a
		/// fade or the operation of an async level load.
		/// </summary>
		public TriggerResult(Component source, YieldInstruction wait) : this(source)
		{
			Wait = wait;
		}

		public bool IsSuccessful { get; set; }

		/// <summary>
		/// Seconds the chain waits, after Wait if there is one.
		/// </summary>
		public float TimeToExecute { get; set; }

		public YieldInstruction Wait { get; set; }

		/// <summary>
		/// Folds another result in: both must succeed and the times add up, so waits of 1 and 2
		/// seconds give a 3 second wait. An instruction already held is kept, otherwise the other's
		/// is taken.
		/// </summary>
		public void AddResult(TriggerResult other)
		{
			IsSuccessful &= other.IsSuccessful;
			TimeToExecute += other.TimeToExecute;
			if (Wait == null)
			{
				Wait = other.Wait;
			}
		}
	}
}
