using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the shadow state of an attached or targeted light.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Shadow")]
[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Light Shadow")]
public class ChangeLightShadow : AbstractLightEntity
{
    /// <summary>
    /// The new shadow state of the light.
    /// </summary>
    public LightShadows LightShadows = LightShadows.None;

    /// <summary>
    /// Sets the shadow type; a missing light reports failure and leaves everything as it was.
    /// </summary>
    protected override TriggerResult Trigger(Light light)
    {
        if (light)
        {
            light.shadows = LightShadows;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
