/*
 * Sets the scene-wide flare strength in RenderSettings to the inspector value on every trigger,
 * ignores the trigger value, and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/RenderSettings/Change Flare Strength")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Change Flare Strength")]
	public class ChangeFlareStrength : Performer
	{
        public float Strength = 0.5f;

        protected override TriggerResult OnActivatedByTrigger(object value)
        {
            RenderSettings.flareStrength = Strength;
            return new TriggerResult(this, 0f, true);
        }
    }
