/*
 * Event raised when a collider leaves this object's trigger, handing that collider to the base
 * class's Activate.
 */
using UnityEngine;
using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Tag Trigger Exit")]
[GalnenixLogicMenu("Event/Trigger/Tag Trigger Exit")]
public class OnTagTriggerExitEvent : BaseTagTriggerEvent
{
	public void OnTriggerExit (Collider other)
	{
		Activate(other);
	}
}
