/*
 * Sets each targeted rigidbody's angularVelocity to the inspector vector, which is zero by
 * default, and always reports success with no execution time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Angular Velocity"), GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Angular Velocity", GalnenixLogicEntityNotification.New)]
	public class ChangeAngularVelocity : AbstractRigidbodyPerformer
	{
		public Vector3 AngularVelocity = Vector3.zero;

		protected override TriggerResult Trigger(Rigidbody target)
		{
			target.angularVelocity = AngularVelocity;
			return new TriggerResult(this, 0f, true);
		}
	}
}
