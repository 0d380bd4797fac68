/*
 * Sets the target rigidbody's center of mass to the inspector vector each time it is triggered,
 * and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Center Of Mass", GalnenixLogicEntityNotification.New)]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Center Of Mass")]
	public class ChangeCenterOfMass : AbstractRigidbodyPerformer
	{
		/// <summary>
		/// Unity reads this point relative to the transform's origin, so zero puts it there.
		/// </summary>
		public Vector3 CenterOfMass = Vector3.zero;

		protected override TriggerResult Trigger(Rigidbody target)
		{
			target.centerOfMass = CenterOfMass;
			return new TriggerResult(this, 0f, true);
		}
	}
