/*
 * Wakes each rigidbody that the inherited rigidbody performer passes to Trigger, but only while
 * the body is asleep.
 */
using Galnenix;
using UnityEngine;

/// <summary>
/// Wake up rigidbody.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Rigidbody/Wake Up")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Wake Up")]
public class WakeUp : AbstractRigidbodyPerformer
{
	#region Protected Methods

	/// <summary>
	/// Wake up target
	/// </summary>
	/// <param name="rigidbody">Target</param>
	protected override TriggerResult Trigger(Rigidbody rigidbody)
	{
		// A null, destroyed or already awake body returns failure instead of success. An awake
		// target therefore counts as unsuccessful.
		if (rigidbody && rigidbody.IsSleeping())
		{
			rigidbody.WakeUp();
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
