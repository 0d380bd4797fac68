/*
 * Moves a transform toward a target transform's position when triggered through the LerpPosition
 * extension, passing MaxDelta to it, and fails when either transform is missing.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Move Towards"), GalnenixLogicMenu("Performer/Component/Transform/Move Towards")]
public class MoveTowards : AbstractTransformPerformer
{
    public Transform MoveToward = null;
    public float MaxDelta = 1f;

    private Vector3 startPosition = Vector3.zero;

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect && MoveToward)
        {
            // The start position is captured again on every trigger, so each call starts from
            // where the transform is now.
            startPosition = transformToAffect.position;

            transformToAffect.LerpPosition(startPosition, MoveToward.position, MaxDelta);

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
