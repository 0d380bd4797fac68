using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Changes the localPosition of the selected transforms.
    /// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Local Position")]
	[GalnenixLogicMenu("Performer/Component/Transform/Variables/Change Local Position")]
    public class ChangeLocalPosition : AbstractTransformPerformer
    {
        /// <summary>
        /// The new local position of the transform.
        /// </summary>
        public Vector3 Position;

        protected override TriggerResult Trigger(Transform transformToAffect)
        {
			// A missing transform returns a failed result instead of throwing.
			if (transformToAffect)
			{
                // Relative to the parent, or world space when there is no parent.
                transformToAffect.localPosition = Position;
				return new TriggerResult(this, 0.0f, true);
			}

            return new TriggerResult(this, 0.0f, false);
        }
    }
}
