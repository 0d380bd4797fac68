using System;
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the range of an attached or targeted light.
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Light Range")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Range")]
public class ChangeLightRange : AbstractLightEntity
{
    /// <summary>
    /// The new range of the light.
    /// </summary>
    public float Range;

    /// <summary>
    /// Writes Range as given; a missing or destroyed light gives a failed result.
    /// </summary>
    protected override TriggerResult Trigger(Light light)
    {
        if (light)
        {
            light.range = Range;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
