/*
 * Moves a transform through a list of target transforms in order, running one Move.LerpTransform
 * leg per target. The total travel time is reported as the result's delay.
 */
using System.Collections;
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Transform/Lerp Towards Over Time")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Towards Over Time")]
public class LerpTowardsOverTime : AbstractTransformPerformer
{
    public float TimeToTraverseBetween = 1f;
    public Transform[] PositionsToLerpToward;
    private Vector3 startPosition = Vector3.zero;

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect && !PositionsToLerpToward.IsNullOrEmpty())
        {
            StartCoroutine(LerpPositions(transformToAffect, TimeToTraverseBetween, PositionsToLerpToward));

            // The delay is targets times per-leg time; for example, 4 targets at 0.5 seconds gives
            // 2 seconds, and the coroutine runs on after this returns.
            return new TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
        }
        return new TriggerResult(this, 0f, false);
    }

    private IEnumerator LerpPositions(Transform transformToAffect, float timeToTraverseBetween, params Transform[] positions)
    {
        foreach (Transform current in positions)
        {
            // Each leg starts from the current position, picking up wherever the previous leg
            // stopped.
            this.startPosition = transformToAffect.position;
            yield return StartCoroutine(Move.LerpTransform(transformToAffect, this.startPosition, current.position, timeToTraverseBetween));
        }
    }
}
