/*
 * Applies PositionForce.ForceToApply in the chosen force mode, at the world position of the
 * PositionForce.Position transform, to each rigidbody passed in.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Add Force At Position"), GalnenixLogicMenu("Performer/Component/Rigidbody/Add Force At Position")]
	public class AddForceAtPosition : AbstractRigidbodyPerformer
	{
		public PositionForce PositionForce;

		protected override TriggerResult Trigger(Rigidbody rigidbody)
		{
			// Fails if either the rigidbody or the position transform is missing.
			if (rigidbody && PositionForce.Position)
			{
				rigidbody.AddForceAtPosition(PositionForce.ForceToApply, PositionForce.Position.position, PositionForce.Mode);
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
