using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Network password may only be set on the server and must also be set on all other clients and should be treated as a password.
	/// Uses AES128 to encrypt all traffic. If this is called multiple times the encryption parameters will reset. Set them to the same on all servers and clients.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Initialize Security")]
	[GalnenixLogicMenu("Performer/Network/Initialize Security")]
	public class InitializeSecurity : Performer 
	{
		protected override TriggerResult OnActivatedByTrigger(object value = null) 
		{
			// Must run before the server starts so traffic is encrypted; calling again resets the
			// encryption parameters.
			Network.InitializeSecurity();
			return new TriggerResult(this, 0.0f, true);
		}
	}
}
