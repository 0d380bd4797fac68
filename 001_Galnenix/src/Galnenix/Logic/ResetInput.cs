/*
 * Calls Galnenix.Input.Reset on each activation, ignores the passed value, and always returns
 * success in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Input/Reset Input Axis"), GalnenixLogicMenu("Performer/Input/Reset Input Axis")]
	public class ResetInput : Performer
	{
		protected override TriggerResult OnActivatedByTrigger(object value)
		{
			Galnenix.Input.Reset();
			return new TriggerResult(this, 0f, true);
		}
	}
}
