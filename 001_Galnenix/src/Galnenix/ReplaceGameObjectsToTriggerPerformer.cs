/*
 * For each target object, points every Performer on it at the GameObjectsToReplaceWith array,
 * replacing their own GameObjectsToTrigger.
 */
using UnityEngine;

namespace Galnenix
{
	public class ReplaceGameObjectsToTriggerPerformer : AbstractGameObjectEntity
	{
		public GameObject[] GameObjectsToReplaceWith;
		
		protected override TriggerResult Trigger(GameObject target)
		{
			Performer[] performers = target.GetComponents<Performer>();
			foreach (Performer performer in performers)
			{
				// Every performer gets the same array reference, so later edits to it affect all
				// of them.
				performer.GameObjectsToTrigger = GameObjectsToReplaceWith;
			}

			return new TriggerResult(this, 0.0f, true);
		}
	}
}
