/*
 * Activates the event with no value when Unity sends the OnServerInitialized message.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Server Initialized"), GalnenixLogicMenu("Event/Network/Server Initialized")]
	public class OnServerInitializedEvent : BaseEvent
	{
		public void OnServerInitialized()
		{			
			ActivateEvent(null);
		}
	}
}
