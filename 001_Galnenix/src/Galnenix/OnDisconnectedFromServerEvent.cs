using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Is called on the client when the connection was lost or you disconnected from the server.
	/// </summary>
	[GalnenixLogicMenu("Event/Network/Disconnected From Server")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Disconnected From Server")]
	public class OnDisconnectedFromServerEvent : BaseEvent
	{
		/// <summary>
		/// Unity sends this message to scripts on the client; no value is passed on, so listeners
		/// get null.
		/// </summary>
		public void OnDisconnectedFromServer()
		{
			ActivateEvent(null);
		}
	}
}
