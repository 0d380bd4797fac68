/*
 * Fires this event with no value when Unity's legacy networking reports a connection to the
 * server.
 */
using UnityEngine;
using Galnenix;

	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Connected To Server")]
	[GalnenixLogicMenu("Event/Network/Connected To Server")]
	public class OnConnectedToServerEvent : BaseEvent
	{
		public void OnConnectedToServer()
		{
			ActivateEvent();
		}
	}
