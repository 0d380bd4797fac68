/*
 * Moves a Rigidbody through the listed transforms in order, one Move.HermiteRigidbody leg per
 * target, each leg lasting the same time. The length of the whole trip is reported as the result's
 * delay.
 */
using System.Collections;
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Rigidbody/Movement/Hermite Rigidbody Towards Over Time")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Hermite Rigidbody Towards Over Time")]
public class HermiteRigidbodyTowardsOverTime : AbstractRigidbodyPerformer
{
    public float TimeToTraverseBetween = 1f;
    public Transform[] PositionsToLerpToward;
    private Vector3 startPosition = Vector3.zero;

    protected override TriggerResult Trigger(Rigidbody rigidbodyToAffect)
    {
        if ((rigidbodyToAffect != null) && !PositionsToLerpToward.IsNullOrEmpty())
        {
            StartCoroutine(HermitePositions(rigidbodyToAffect, TimeToTraverseBetween, PositionsToLerpToward));

            // The delay is the leg count times the per-leg time; for example, 3 positions at 1.5
            // seconds gives 4.5 seconds, while the coroutine keeps running after this returns.
            return new TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
        }
        return new TriggerResult(this, 0f, false);
    }

    private IEnumerator HermitePositions(Rigidbody rigidbodyToAffect, float timeToTraverseBetween, params Transform[] positions)
    {
        foreach (Transform current in positions)
        {
            // Each leg starts from the body's current position rather than from the previous
            // target.
            this.startPosition = rigidbodyToAffect.position;
            yield return StartCoroutine(Move.HermiteRigidbody(rigidbodyToAffect, this.startPosition, current.position, timeToTraverseBetween));
        }
    }
}
