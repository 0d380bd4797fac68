/*
 * Passes LevelPrefix, 1 by default, to Network.SetLevelPrefix whenever activated, ignores the
 * value argument, and always reports success in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Set Level Prefix"), GalnenixLogicMenu("Performer/Network/Set Level Prefix")]
	public class SetLevelPrefix : Performer
	{
		public int LevelPrefix = 1;

		protected override TriggerResult OnActivatedByTrigger(object value = null)
		{
			Network.SetLevelPrefix(LevelPrefix);
			return new TriggerResult(this, 0f, true);
		}
	}
}
