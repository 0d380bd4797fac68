/*
 * Sets the target rigidbody's angular drag to the inspector value each time it is triggered, and
 * reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Angular Drag", GalnenixLogicEntityNotification.New)]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Angular Drag")]
    public class ChangeAngularDrag : AbstractRigidbodyPerformer
    {
        /// <summary>
        /// The default of 0 removes rotational damping once it is applied.
        /// </summary>
        public float AngularDrag = 0f;
        protected override TriggerResult Trigger(Rigidbody target)
        {
			target.angularDrag = AngularDrag;
			return new TriggerResult(this, 0f, true);
        }
   }
