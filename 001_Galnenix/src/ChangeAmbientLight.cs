/*
 * When triggered, sets the scene-wide ambient light in RenderSettings to the configured colour and
 * always reports success with no delay.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/RenderSettings/Change Ambient Light")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Change Ambient Light")]
public class ChangeAmbientLight : Performer
{
    public Color AmbientLightColor;

    protected override TriggerResult OnActivatedByTrigger(object value)
    {
        RenderSettings.ambientLight = AmbientLightColor;
        return new TriggerResult(this, 0f, true);
    }
}
