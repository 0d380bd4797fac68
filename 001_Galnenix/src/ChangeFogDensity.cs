/*
 * Sets the scene-wide exponential fog density, logs a warning when the fog mode would not use it,
 * and always reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/RenderSettings/Exponential/Change Fog Density")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Exponential/Change Fog Density")]
	public class ChangeFogDensity : Performer
	{
        public float Density = 0.1f;

        protected override TriggerResult OnActivatedByTrigger(object value)
        {
            RenderSettings.fogDensity = Density;
            // The density is written before the check, so the warning never blocks the change, and
            // any mode other than Exponential, ExponentialSquared included, logs it.
            DisplayWarning();
            return new TriggerResult(this, 0f, true);
        }

        private void DisplayWarning()
        {
            if (RenderSettings.fogMode != FogMode.Exponential)
            {
                Debug.LogWarning("Changing fog density to "
                    + Density + " without RenderSettings.fogMode being set to Exponential");
            }
        }
    }
