/*
 * Sets the scene-wide linear fog end distance and always reports success, logging a warning when
 * the current fog mode is not Linear.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/RenderSettings/Linear/Change Fog End Distance")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Linear/Change Fog End Distance")]
	public class ChangeFogEndDistance : Performer
	{
        public float Distance = 0.1f;
	
		protected override TriggerResult OnActivatedByTrigger(object value)
		{		
			RenderSettings.fogEndDistance = Distance; 
			// The warning runs after the write, so the distance is stored even under another fog
			// mode and only takes visible effect once Linear is selected.
			DisplayWarning();
			
			return new TriggerResult(this, 0f, true);
		}

        private void DisplayWarning()
        {
            if (RenderSettings.fogMode != FogMode.Linear)
            {
                Debug.LogWarning("Changing fog end distance to "
                    + Distance + " without RenderSettings.fogMode being set to Linear");
            }
        }
    }
