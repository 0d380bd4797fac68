using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Listens for incoming connections.
	/// Note that the NetPlayerController expects the Server to instantiate a unique NetPlayerController object for each incoming connection.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Initialize Server")]
	[GalnenixLogicMenu("Performer/Network/Initialize Server")]
	public class InitializeServer : Performer
	{
		/// <summary>
		/// The number of incoming connections.
		/// </summary>
		public int Connections = 2;

        /// <summary>
        /// The listen port.
        /// </summary>
		public int ListenPort;

        /// <summary>
        /// Is NAT traversal enabled?
        /// </summary>
		public bool UseNat;
		
		protected override TriggerResult OnActivatedByTrigger(object value = null) 
		{
			// Connections sets how many clients may connect; a start-up error fails the result.
			NetworkConnectionError error = Network.InitializeServer(Connections, ListenPort, UseNat);
			return new TriggerResult(this, 0.0f, error == NetworkConnectionError.NoError);
		}
	}
}
