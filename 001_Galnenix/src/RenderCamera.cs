/*
 * Renders the target camera once by hand on each trigger, outside the normal frame loop, and fails
 * only when the camera is null or destroyed.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Behaviour/Camera/Render Camera")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Render Camera")]
	public class RenderCamera : AbstractCameraEntity
	{
		protected override TriggerResult Trigger(Camera camera)
        {
		    if (camera)
		    {
			    camera.Render();
			    return new TriggerResult(this, 0f, true);
		    }

		    return new TriggerResult(this, 0f, false);
        }
    }
