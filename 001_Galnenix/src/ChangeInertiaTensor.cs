/*
 * Sets the target rigidbody's inertia tensor to the inspector vector on every trigger, and reports
 * success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Inertia Tensor", GalnenixLogicEntityNotification.New)]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Inertia Tensor")]
	public class ChangeInertiaTensor : AbstractRigidbodyPerformer
	{
		/// <summary>
		/// The three components are the diagonal of the tensor along its principal axes.
		/// </summary>
		public Vector3 InertiaTensor = Vector3.zero;

		protected override TriggerResult Trigger(Rigidbody target)
		{
			target.inertiaTensor = InertiaTensor;
			return new TriggerResult(this, 0f, true);
		}
	}
