/*
 * Sets the rotation of the target rigidbody's inertia tensor from inspector Euler angles, and
 * reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Inertia Tensor Rotation", GalnenixLogicEntityNotification.New)]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Inertia Tensor Rotation")]
	public class ChangeInertiaTensorRotation : AbstractRigidbodyPerformer
	{
		public Vector3 InertiaTensorRotation = Vector3.zero;

		protected override TriggerResult Trigger(Rigidbody target)
		{
			// Converts degrees to a quaternion, so (0, 90, 0) turns the tensor axes a quarter turn
			// about Y.
			target.inertiaTensorRotation = Quaternion.Euler(InertiaTensorRotation);
			return new TriggerResult(this, 0f, true);
		}
	}
