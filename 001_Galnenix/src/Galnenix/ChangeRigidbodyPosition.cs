using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Changes the position of the selected rigidbody.
    /// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Position")]
	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Position", GalnenixLogicEntityNotification.New)]
	public class ChangeRigidbodyPosition : AbstractRigidbodyPerformer
    {
        /// <summary>
        /// The new position of the rigidbody.
        /// </summary>
        public Vector3 Position = Vector3.zero;

        protected override TriggerResult Trigger(Rigidbody target)
        {
            // No null check here, unlike the transform performers; a missing rigidbody throws.
            target.position = Position;
            return new TriggerResult(this, 0.0f, true);
        }
    }
}
