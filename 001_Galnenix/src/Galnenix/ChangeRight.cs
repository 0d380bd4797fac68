using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Changes the right vector of the selected transform.
    /// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Right")]
	[GalnenixLogicMenu("Performer/Component/Transform/Variables/Change Right")]
	public class ChangeRight : AbstractTransformPerformer
	{
		/// <summary>
		/// The new right vector of the transform.
		/// </summary>
		public Vector3 Right;

		protected override TriggerResult Trigger(Transform transformToAffect)
		{
			// A destroyed or unassigned transform compares as false through Unity's object
			// equality, giving a failed result instead of an exception.
			if (transformToAffect)
			{
				// Setting right rotates the transform so its X axis points along Right; the other
				// axes follow.
				transformToAffect.right = Right;
				return new TriggerResult(this, 0.0f, true);
			}

			return new TriggerResult(this, 0.0f, false);
		}
	}
}
