/*
 * Sets the global QualitySettings.masterTextureLimit when triggered, which affects all textures
 * rather than one target object, and reports success.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/QualitySettings/Change Master Texture Limit"), GalnenixLogicMenu("Performer/QualitySettings/Change Master Texture Limit")]
public class ChangeMasterTextureLimit : Performer
{
    /// <summary>
    /// A value of 0 keeps textures at full resolution, and each step up halves it.
    /// </summary>
    public int MasterTextureLimit = 0;

    protected override TriggerResult OnActivatedByTrigger(object value = null)
    {
        QualitySettings.masterTextureLimit = MasterTextureLimit;
        return new TriggerResult(this, 0.0f, true);
    }
}
