using Galnenix;
using UnityEngine;

/// <summary>
/// Toggle isKinematic.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Is Kinematic", GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Is Kinematic")]
public class IsKinematicToggle : AbstractRigidbodyToggle
{
	#region Protected Methods

	/// <summary>
	/// Gets the current value of isKinematic.
	/// </summary>
	/// <value><c>true</c> if is kinematic; otherwise, <c>false</c>.</value>
	protected override bool GetCurrent(Rigidbody target)
	{
		// The target is used without a null check, so the caller must supply a valid rigidbody.
		return target.isKinematic;
	}

	/// <summary>
	/// Toggle isKinematic.
	/// </summary>
	/// <param name="target">Rigidbody to set.</param>
	/// <param name="current">Whether is kinematic.</param>
	protected override TriggerResult SetCurrent(Rigidbody target, bool current)
	{
		// Receives the value after the toggle rule has been applied, not the raw current state.
		target.isKinematic = current;
		return new TriggerResult(this, 0.0F, true);
	}

	#endregion Protected Methods
}
