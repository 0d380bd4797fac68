/*
 * Sets the scene-wide fog color to a chosen value and always reports success.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/RenderSettings/Change Fog Color")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Change Fog Color")]
public class ChangeFogColor : Performer {

	public Color FogColor;

	protected override TriggerResult OnActivatedByTrigger(object value) {
		// This changes global render settings, not one object.
		RenderSettings.fogColor = FogColor;
        return new TriggerResult(this, 0f, true);
	}
}
