/*
 * Writes the inspector near clip plane distance onto the given camera, and reports success, or
 * failure when there is no camera.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Near Clip Plane")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Near Clip Plane")]
    public class ChangeCameraNearClipPlane : AbstractCameraEntity
    {
        public float NearClipPlane;

        protected override TriggerResult Trigger(Camera camera)
        {
            // Unity's bool conversion is also false for a destroyed camera, so this case fails
            // instead of throwing.
            if (camera)
            {
                camera.nearClipPlane = NearClipPlane;
                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);
        }
    }
