/*
 * When triggered, sets how many times per second legacy networking sends updates to the configured
 * value (25 by default), then reports success.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Change Send Rate")]
[GalnenixLogicMenu("Performer/Network/Variables/Change Send Rate")]
public class ChangeSendRate : Performer
{
    public float SendRate = 25f;

    protected override TriggerResult OnActivatedByTrigger(object value = null)
    {
        Network.sendRate = SendRate;
        return new TriggerResult(this, 0f, true);
    }
}
