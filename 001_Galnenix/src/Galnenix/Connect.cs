using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Establishes a network connection to a server system or another peer system.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Connect")]
	[GalnenixLogicMenu("Performer/Network/Connect")]
	public class Connect : Performer
	{
		/// <summary>
		/// The IP address and port to connect to.
		/// </summary>
		public NetworkAddress NetworkAddress;

		/// <summary>
		/// The password to pass along to the network.
		/// </summary>
		public string Password;
		
		protected override TriggerResult OnActivatedByTrigger(object value = null) 
		{
			// Only a synchronous error is caught here; success means the attempt began, not that
			// the connection was made.
			NetworkConnectionError error = Network.Connect(NetworkAddress.IP, NetworkAddress.Port, Password);
			
			if (error == NetworkConnectionError.NoError)
			{
				// Single-argument result, as opposed to the explicit zero time used for failure.
				return new TriggerResult(this);
			}

			return new TriggerResult(this, 0.0f, false);
		}
	}
}
