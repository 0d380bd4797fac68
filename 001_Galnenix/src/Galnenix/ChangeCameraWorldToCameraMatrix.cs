using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Sets the matrix that transforms from world to camera space.
    /// </summary>
    [AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera World To Camera Matrix")]
    [GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera World To Camera Matrix")]
    public class ChangeCameraWorldToCameraMatrix : AbstractCameraEntity
    {
        /// <summary>
        /// The new world to camera matrix.
        /// </summary>
        public Matrix4x4 WorldToCameraMatrix;

        protected override TriggerResult Trigger(Camera camera)
        {
            if (camera)
            {
                // Overrides the matrix Unity would derive from the camera transform until it is
                // reset.
                camera.worldToCameraMatrix = WorldToCameraMatrix;
                return new TriggerResult(this, 0.0f, true);
            }

            return new TriggerResult(this, 0.0f, false);
        }
    }
}
