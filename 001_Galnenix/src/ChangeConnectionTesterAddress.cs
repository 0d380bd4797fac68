/*
 * Points the global network connection tester at the IP and port held in TesterAddress.
 */
using UnityEngine;

/// <summary>
/// Changes the address of the connectiontester server.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Network/Change Connection Tester Address")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Change Connection Tester Address")]
public class ChangeConnectionTesterAddress : Performer
{
    public Galnenix.NetworkAddress TesterAddress;

    protected override Galnenix.TriggerResult OnActivatedByTrigger(object value = null)
    {
        // These are static Network settings, so the change applies to the whole application; there
        // is no failure path.
        Network.connectionTesterIP = TesterAddress.IP;
        Network.connectionTesterPort = TesterAddress.Port;

        return new Galnenix.TriggerResult(this, 0, true);
    }
}
