using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// This event is fired off if something happens with the Master Server.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Master Server")]
	[GalnenixLogicMenu("Event/Network/Master Server")]
	public class OnMasterServerEventEvent : BaseEvent 
	{
		public void OnMasterServerEvent(MasterServerEvent serverEvent)
		{
			// The MasterServerEvent kind is dropped; listeners cannot tell which event happened.
			ActivateEvent(null);
		}
	}
}
