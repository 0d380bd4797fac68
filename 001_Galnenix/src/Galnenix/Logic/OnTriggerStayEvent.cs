/*
 * On each physics step that a collider stays in the trigger, notifies the conditions with true and
 * then activates the event.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Trigger Stay"), GalnenixLogicMenu("Event/Trigger/Trigger Stay")]
	public class OnTriggerStayEvent : BaseTriggerEvent
	{
		public void OnTriggerStay(Collider other)
		{
			NotifyThenActivate(other, true);
		}
	}
}
