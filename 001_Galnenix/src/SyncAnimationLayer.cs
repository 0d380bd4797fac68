/*
 * Synchronizes the playback speed of the clips on one layer of the assigned Animation component.
 * It fails when no Animation is set or it has been destroyed.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Behaviour/Animation/Sync Animation Layer")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Sync Animation Layer")]
public class SyncAnimationLayer : Performer
{
    public int LayerToSync = 0;
    public Animation Animation;

    protected override TriggerResult OnActivatedByTrigger(object value)
    {
        if (Animation)
        {
            Animation.SyncLayer(LayerToSync);
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }
}
