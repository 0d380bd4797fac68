/*
 * Makes a target camera render with a replacement shader chosen by tag when triggered, and fails
 * if no camera is given.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Replace Camera Shader"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Replace Camera Shader")]
public class ReplaceCameraShader : AbstractCameraEntity
{
    public string ReplacementTag = null;
    public Shader Shader = null;

    protected override TriggerResult Trigger(Camera camera)
    {
        if (camera)
        {
            // The shader and the tag are both passed exactly as set, including null.
            camera.SetReplacementShader(Shader, ReplacementTag);
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
