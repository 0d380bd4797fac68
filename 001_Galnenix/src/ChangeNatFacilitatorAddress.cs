using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the nat facilitator address of Unity's network(See the documentation for the Network component on <see href="http://docs.unity3d.com/Documentation/ScriptReference/Network.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Network/Variables/Variables/Change Nat Facilitator Address")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Variables/Change Nat Facilitator Address")]
public class ChangeNatFacilitatorAddress : Performer
{
    /// <summary>
    /// The new nat facilitator address.
    /// </summary>
    public NetworkAddress NatFacilitatorAddress;

    /// <summary>
    /// The IP and port are set one after the other, so the facilitator address changes as a pair.
    /// </summary>
    protected override TriggerResult OnActivatedByTrigger(object value = null)
    {
        Network.natFacilitatorIP = NatFacilitatorAddress.IP;
        Network.natFacilitatorPort = NatFacilitatorAddress.Port;
        return new TriggerResult(this, 0, true);
    }
}
