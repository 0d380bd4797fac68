using Galnenix;
using UnityEngine;

/// <summary>
/// Animation state base class.
/// </summary>
public abstract class AbstractAnimationStatePerformer : Performer
{
	#region Inspector Members

	/// <summary>
	/// Animation component containing the animation states to trigger.
	/// </summary>
	[SerializeField]
	Animation AnimationsToUse = null;

	/// <summary>
	/// Animation Names of the states to trigger.
	/// </summary>
	[SerializeField]
	private string[] animationNames = new string[0];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Trigger the animation states to trigger.
	/// </summary>
	/// <param name="value">Value of trigger activation.</param>
	protected override TriggerResult OnActivatedByTrigger(object value = null)
	{
		// With no names or no Animation component, nothing runs, but the result still reports
		// success.
		if (!animationNames.IsNullOrEmpty()
		    && AnimationsToUse != null)
		{
			// Names with no matching state are skipped silently and do not count as failures.
			TriggerResult result = new TriggerResult(this, 0.0F, true);
			foreach (string animationName in animationNames)
			{
				// The Animation indexer looks up a state by clip name and gives null if there is
				// none.
				AnimationState state = AnimationsToUse[animationName];
				if (state != null)
				{
					result.AddResult(Trigger(state, value));
				}
			}
			return result;
		}
		// Success is reported here even though nothing was affected.
		return new TriggerResult(this, 0.0F, true);
	}

	/// <summary>
	/// Trigger the given animation state.
	/// </summary>
	/// <param name="state">Animation state to trigger.</param>
	/// <param name="value">Value of trigger activation.</param>
	protected abstract TriggerResult Trigger(AnimationState state, object value = null);

	#endregion Protected Methods
}
