/*
 * Sets the password used with the legacy networking proxy on every trigger, ignoring the trigger
 * value.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Network/Variables/Change Proxy Password")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Change Proxy Password")]
	public class ChangeProxyPassword : Performer
	{
        public string Password = "PROXY_PASSWORD";
	
		protected override TriggerResult OnActivatedByTrigger(object value = null)
		{
			// A null password reports failure and leaves Network.proxyPassword unchanged, while
			// any other string is applied.
			if(Password != null)
			{
				Network.proxyPassword = Password;
				return new TriggerResult(this, 0f, true);
			}
			
			return new TriggerResult(this, 0f, false);
		}
	}
