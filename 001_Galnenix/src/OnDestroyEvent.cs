/*
 * Event that fires its chain with no value when this component is destroyed.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Event/Destroy/Destroy")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Destroy/Destroy")]
public class OnDestroyEvent : BaseEvent
{
	public void OnDestroy()
	{
		ActivateEvent(null);
	}
}
