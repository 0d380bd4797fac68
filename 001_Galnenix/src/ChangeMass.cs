using Galnenix;
using UnityEngine;

/// <summary>
/// Change mass.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Mass", GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Mass")]
public class ChangeMass : AbstractRigidbodyPerformer
{
	#region Public Members

	/// <summary>
	/// The mass.
	/// </summary>
	public float Mass = 0.0F;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Change mass.
	/// </summary>
	/// <param name="target">Target.</param>
	protected override TriggerResult Trigger(Rigidbody target)
	{
		// Writes the value unchecked. The default of zero is passed straight to the rigidbody.
		target.mass = Mass;
		return new TriggerResult(this, 0.0F, true);
	}

	#endregion Protected Methods
}
