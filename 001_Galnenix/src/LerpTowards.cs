/*
 * Each trigger moves a transform one step from its current position toward another transform's
 * position, passing frame time times Speed. It fails if either transform is missing or destroyed.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Transform/Lerp Towards")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Towards")]
public class LerpTowards : AbstractTransformPerformer
{
    public float Speed = 1f;
    public Transform PositionToLerpToward;
    private Vector3 positionToStartFrom = Vector3.zero;

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect && PositionToLerpToward)
        {
            // Store these vectors locally.
            positionToStartFrom = transformToAffect.position;

            // Slowly transition towards the new positon via the speed and time between.
            transformToAffect.LerpPosition(positionToStartFrom, PositionToLerpToward.position, Time.deltaTime * Speed);
            // Only one step is taken per call, so the trigger must fire repeatedly to keep moving.
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }
}
