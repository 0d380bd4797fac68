/*
 * Assigns the chosen rendering path to the given camera, and reports success, or failure when no
 * camera is passed.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Rendering Path")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Rendering Path")]
    public class ChangeCameraRenderingPath : AbstractCameraEntity
    {
        public RenderingPath RenderingPath;

        protected override TriggerResult Trigger(Camera camera)
        {
            // A destroyed camera also tests false here, so the write is skipped and the result
            // reports failure.
            if (camera)
            {
                camera.renderingPath = RenderingPath;
                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);
        }
    }
