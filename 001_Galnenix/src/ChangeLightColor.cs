using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the color of an attached or targeted light.
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Color")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Color")]
public class ChangeLightColor : AbstractLightEntity
{
    /// <summary>
    /// The new color of the light.
    /// </summary>
    public Color Color;

    /// <summary>
    /// Sets the light's color; a missing light reports failure with no other effect.
    /// </summary>
    protected override TriggerResult Trigger(Light light)
    {
        if (light)
        {
            light.color = Color;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
