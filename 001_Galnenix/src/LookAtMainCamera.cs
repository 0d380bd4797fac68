/*
 * Turns a transform so its forward axis points at the main camera, with WorldUp fixing the roll.
 * It fails without changing anything if either the transform or the camera is missing.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Looks at the camera that is tagged Main Camera.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Transform/Look At Main Camera")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Look At Main Camera")]
public class LookAtMainCamera : AbstractTransformPerformer
{
    public Vector3 WorldUp = Vector3.up;

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        // Camera.main is null when no enabled camera has the MainCamera tag.
        if (transformToAffect != null && Camera.main != null)
        {
            transformToAffect.LookAt(Camera.main.transform, WorldUp);
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
        
    }
}
