/*
 * Turns a transform so its forward axis points at the LookAt target, using WorldUp as the up hint.
 */
using UnityEngine;

/// <summary>
/// Looks the transform at the transform provided.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Look At Transform")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Transform/Look At Transform")]
public class LookAtTransform : AbstractTransformPerformer
{
    public Transform LookAt;
    public Vector3 WorldUp = Vector3.up;

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect != null)
        {
            // WorldUp only guides roll: the transform's up axis is turned as close to it as facing
            // the target allows.
            transformToAffect.LookAt(LookAt, WorldUp);

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
