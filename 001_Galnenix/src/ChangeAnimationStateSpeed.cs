using Galnenix;
using UnityEngine;

/// <summary>
/// Sets the playback speed of each named animation state to one value.
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Animation/State/Change Animation State Speed")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/State/Change Animation State Speed")]
public class ChangeAnimationStateSpeed : AbstractAnimationStatePerformer
{
	#region Public Members

	/// <summary>
	/// Amount to change speed by.
	/// </summary>
	[SerializeField]
	float speed = 1.0F;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Trigger the given animation state.
	/// </summary>
	/// <param name="state">Animation state to trigger.</param>
	/// <param name="value">Value of trigger activation.</param>
	protected override TriggerResult Trigger(AnimationState state, object value = null)
	{
		// Replaces the speed outright, despite the field summary. A value of 0 pauses the state
		// and a negative value plays it in reverse.
		state.speed = speed;
		return new TriggerResult(this, 0.0F, true);
	}

	#endregion Protected Methods
}
