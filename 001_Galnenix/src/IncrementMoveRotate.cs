/*
 * Turns a rigidbody by a fixed Euler increment on each trigger through MoveRotation, and fails
 * when the body is missing or the increment is zero.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Rigidbody/Increment Move Rotate")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Increment Move Rotate")]
    public class IncrementMoveRotate : AbstractRigidbodyPerformer
    {
        public Vector3 AnglesIncrement = new Vector3(0f, 0f, 0f);
        protected override TriggerResult Trigger(Rigidbody rigidbodyToAffect)
        {
            if (rigidbodyToAffect && AnglesIncrement != Vector3.zero)
            {
                // Degrees are added to the current angles, so (0, 350, 0) plus (0, 20, 0) gives
                // (0, 370, 0), which Quaternion.Euler turns into a rotation of 10 degrees about Y.
                Vector3 newAngles = rigidbodyToAffect.rotation.eulerAngles + AnglesIncrement;
                rigidbodyToAffect.MoveRotation(Quaternion.Euler(newAngles));
                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);
        }
    }
