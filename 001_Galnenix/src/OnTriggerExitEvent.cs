/*
 * Calls ActivateEvent when another collider leaves this object's trigger, and passes that collider
 * on as the activation value.
 */
using Galnenix;
using UnityEngine;

/// <summary>
/// On Trigger Exit Event
/// </summary>
[GalnenixLogicMenu("Event/Trigger/Trigger Exit")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Trigger Exit")]
public class OnTriggerExitEvent : BaseTriggerEvent
{
	public void OnTriggerExit(Collider other)
	{
		ActivateEvent(other);
	}
}
