/*
 * Sets a light's shadow strength from the ShadowStrength field, reporting failure when no light is
 * supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the shadow strength for a light.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Shadow Strength")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Light/Variables/Change Light Shadow Strength")]
public class ChangeLightShadowStrength : AbstractLightEntity
{
    /// <summary>
    /// Unity's shadowStrength runs from 0, no darkening, to 1, full shadow; the field starts at 0.
    /// </summary>
    public float ShadowStrength;

    protected override Galnenix.TriggerResult Trigger(Light light)
    {
        if (light)
        {
            light.shadowStrength = ShadowStrength;
            
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
