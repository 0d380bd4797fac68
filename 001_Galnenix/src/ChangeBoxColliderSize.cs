/*
 * Sets the size of each box collider in the inherited BoxCollidersToAffect array to one inspector
 * vector. The base class calls Trigger once per entry, ANDs the success flags and sums the times.
 */
using Galnenix;
using UnityEngine;

/// <summary>
/// Change Box Collider Size
/// </summary>
[GalnenixLogicMenu("Performer/Component/Collider/Box Collider/Variables/Change Box Collider Size")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Box Collider/Variables/Change Box Collider Size")]
public class ChangeBoxColliderSize : AbstractBoxColliderEntity
{
	#region Inspector Members

	public Vector3 Size;

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Triggers BoxCollider.
	/// </summary>
	/// <param name="collider">BoxCollider to set</param>
	protected override TriggerResult Trigger(BoxCollider collider)
	{
		// A null or destroyed entry fails, which makes the whole activation unsuccessful, but the
		// remaining colliders are still resized.
		if (collider)
		{
			collider.size = Size;
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
