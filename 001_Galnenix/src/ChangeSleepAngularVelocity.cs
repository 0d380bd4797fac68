/*
 * Sets sleepAngularVelocity on each rigidbody that the inherited rigidbody performer passes to
 * Trigger. The inspector value is first run through Clamp(0, Mathf.Infinity), and the result is
 * always reported as successful with no duration.
 */
using Galnenix;
using UnityEngine;

/// <summary>
/// Change sleepAngularVelocity.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Sleep Angular Velocity", GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Sleep Angular Velocity")]
public class ChangeSleepAngularVelocity : AbstractRigidbodyPerformer
{
	#region Public Members

	/// <summary>
	/// The sleep angular velocity.
	/// </summary>
	public float SleepAngularVelocity = 0.14F;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Change sleepAngularVelocity.
	/// </summary>
	/// <param name="target">Target.</param>
	protected override TriggerResult Trigger(Rigidbody target)
	{
		// The clamped value is written back into the public field, so after the first trigger the
		// inspector shows the clamped value and not the one entered.
		SleepAngularVelocity = SleepAngularVelocity.Clamp(0, Mathf.Infinity);
		target.sleepAngularVelocity = SleepAngularVelocity;
		return new TriggerResult(this, 0.0F, true);
	}

	#endregion Protected Methods
}
