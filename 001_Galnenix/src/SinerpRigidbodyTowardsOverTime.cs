/*
 * Moves a rigidbody through the PositionsToLerpToward transforms in order, one coroutine leg per
 * target, each leg taking TimeToTraverseBetween through Galnenix.Move.SinerpRigidbody.
 */
using UnityEngine;
using System.Collections;
using Galnenix;

/// <summary>
/// Sinerps a Rigidbody between a list of provided positions.
/// </summary>
/// The time taken to travel between the positions may be specified.
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Movement/Sinerp Rigidbody Towards Over Time")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Sinerp Rigidbody Towards Over Time")]
public class SinerpRigidbodyTowardsOverTime : AbstractRigidbodyPerformer
{
    public float TimeToTraverseBetween = 1.0f;
    public Transform[] PositionsToLerpToward;
    private Vector3 startPosition = Vector3.zero;

    protected override Galnenix.TriggerResult Trigger(Rigidbody rigidbodyToAffect)
    {
        if (rigidbodyToAffect && !PositionsToLerpToward.IsNullOrEmpty())
        {
            StartCoroutine(SinerpPositions(rigidbodyToAffect, TimeToTraverseBetween, PositionsToLerpToward));

            // The call returns at once while the coroutine runs on; the reported value is the
            // number of positions times the per-leg time, e.g. 3 × 1.0 = 3.0.
            return new Galnenix.TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }

    private IEnumerator SinerpPositions(Rigidbody rigidbodyToAffect, float timeToTraverseBetween, params Transform[] positions)
    {
        foreach (var position in positions)
        {
            // Read fresh before each leg, so a leg starts from wherever the body is at that
            // moment.
            startPosition = rigidbodyToAffect.position;
            // Yielding on the nested coroutine waits for the leg to finish, so each leg starts
            // where the previous one ended, and each target position is read only when its leg
            // begins.
            yield return StartCoroutine(Galnenix.Move.SinerpRigidbody(rigidbodyToAffect, startPosition, position.position, timeToTraverseBetween));
        }
    }
}
