/*
 * Lets the toggle base class read and write the global legacy Network.useProxy flag; the setter
 * writes whatever value it receives and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Network/Variables/Toggle Use Proxy")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Toggle Use Proxy")]
    public class ToggleUseProxy : AbstractEntityToggle
    {
	    protected override bool GetCurrent() 
        {
		    return Network.useProxy;
	    }
	    
	    protected override TriggerResult SetCurrent(bool current)
        {
		    Network.useProxy = current;
            return new TriggerResult(this, 0f, true);
	    }
    }
