using UnityEngine;
using System.Collections;
using Galnenix;

/// <summary>
/// This logic will lerp the attached or targeted rigidbody towards the given position over a period of time.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Rigidbody/Movement/Lerp Rigidbody Towards Over Time")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Lerp Rigidbody Towards Over Time")]
public class LerpRigidbodyTowardsOverTime : AbstractRigidbodyPerformer
{
    /// <summary>
    /// The transforms whose position to move the rigidbody towards one after another.
    /// </summary>
    public Transform[] PositionsToLerpToward;

    /// <summary>
    /// The time to lerp between each successive transform.
    /// </summary>
    public float TimeToTraverseBetween = 1.0f;
    Vector3 startPosition = Vector3.zero;

    /// <summary>
    /// Needs a live rigidbody and at least one target, otherwise it fails without moving.
    /// </summary>
    protected override TriggerResult Trigger(Rigidbody rigidbodyToAffect)
    {
        if (rigidbodyToAffect && !PositionsToLerpToward.IsNullOrEmpty())
        {
            StartCoroutine(LerpPositions(rigidbodyToAffect, TimeToTraverseBetween, PositionsToLerpToward));
            // The reported duration is the whole path, for example 3 targets times 1 second gives
            // 3 seconds.
            return new TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }

    /// <summary>
    /// Lerps through a collection of positions for a rigid body.
    /// </summary>
    /// <param name="rigidbodyToAffect">The target rigid body.</param>
    /// <param name="timeToTraverseBetween">The number of seconds to perform the transition between each position.</param>
    /// <param name="positions">The positions to lerp towards.</param>
    /// <returns>This is a unity function that is used for running some logic over some period of time.</returns>
    private IEnumerator LerpPositions(Rigidbody rigidbodyToAffect, float timeToTraverseBetween, params Transform[] positions)
    {
        // Targets are visited in array order, each starting from wherever the body ended the last
        // leg.
        foreach (Transform transform in positions)
        {
            startPosition = rigidbodyToAffect.position;
            // Waiting on each nested coroutine runs the legs one after another instead of all at
            // once.
            yield return StartCoroutine(Move.LerpRigidbody(rigidbodyToAffect, startPosition, transform.position, timeToTraverseBetween));
        }
    }
}
