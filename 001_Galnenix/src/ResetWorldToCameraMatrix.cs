/*
 * Makes a camera's view matrix follow its Transform again, undoing any custom worldToCameraMatrix,
 * and reports success.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Reset World To Camera Matrix")]
[GalnenixLogicMenu("Performer/Behaviour/Camera/Reset World To Camera Matrix")]
public class ResetWorldToCameraMatrix : AbstractCameraEntity {
    protected override TriggerResult Trigger(Camera camera) {
        camera.ResetWorldToCameraMatrix();

        return new TriggerResult(this, 0f, true);
    }
}
