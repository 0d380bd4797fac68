using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// A special abstract class for all available Component or Behaviour types.
	/// </summary>
	public abstract class AbstractComponentEntity : Performer 
	{
		/// <summary>
		/// The components to affect.
		/// </summary>
		[OutgoingTarget]
		public Component[] ComponentsToAffect = new Component[1];

		/// <summary>
		/// The main trigger method where you manipulate the Component or the Behaviour.
		/// </summary>
		/// <param name="componentToAffect">The Component to affect.</param>
		/// <returns>A TriggerResult struct to confirm if it was successful or not.</returns>
		protected abstract TriggerResult Trigger(Component componentToAffect);

		/// <summary>
		/// Runs every component even after a failure; success is true only if all succeed, and
		/// times add, so two 0.5 results give 1.0.
		/// </summary>
		protected override TriggerResult OnActivatedByTrigger(object value) 
		{
			// With an empty array the starting result is returned as is.
			TriggerResult finalResult = new TriggerResult(this);

			foreach (var componentToAffect in ComponentsToAffect)
			{
				TriggerResult result = Trigger(componentToAffect);

				finalResult.IsSuccessful &= result.IsSuccessful;
				finalResult.TimeToExecute += result.TimeToExecute;
			}

			return finalResult;
		}
	}
}
