/*
 * Moves each targeted transform to the world position of the Position transform, and fails if
 * either transform is missing.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Clone Position"), GalnenixLogicMenu("Performer/Component/Transform/Variables/Clone Position")]
	public class ClonePosition : AbstractTransformPerformer
	{
		public Transform Position;

		protected override TriggerResult Trigger(Transform transformToAffect)
		{
			if (transformToAffect && Position)
			{
				// Only the position is copied, so rotation and scale stay as they are.
				transformToAffect.position = Position.position;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
