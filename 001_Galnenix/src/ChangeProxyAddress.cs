/*
 * Points Unity's legacy networking at a different proxy by setting its global proxy IP and port.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Change Proxy Address")]
[GalnenixLogicMenu("Performer/Network/Variables/Change Proxy Address")]
public class ChangeProxyAddress : Performer {
    public NetworkAddress ProxyAddress;

    protected override TriggerResult OnActivatedByTrigger(object value = null) {
        // Both values are written unchecked, and the action always succeeds.
        Network.proxyIP = ProxyAddress.IP;
        Network.proxyPort = ProxyAddress.Port;
        return new TriggerResult(this, 0f, true);
    }
}
