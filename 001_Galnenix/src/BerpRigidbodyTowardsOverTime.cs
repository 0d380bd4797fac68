/*
 * Moves a rigidbody through an ordered list of Transforms, one leg at a time. Trigger starts a
 * coroutine and returns at once. BerpPositions waits for Move.BerpRigidbody to finish each leg
 * before it begins the next.
 */
using System.Collections;
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Moves a rigidbody between a collection of locations using Berp over the specified amount
/// of time.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Berp Rigidbody Towards Over Time")]
[GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Movement/Berp Rigidbody Towards Over Time")]
public class BerpRigidbodyTowardsOverTime : AbstractRigidbodyPerformer
{
    public Transform[] PositionsToLerpToward = null;
    public float TimeToTraverseBetween = 1;
    Vector3 startPosition = Vector3.zero;

    protected override Galnenix.TriggerResult Trigger(Rigidbody rigidbodyToAffect)
    {
        if (rigidbodyToAffect && !PositionsToLerpToward.IsNullOrEmpty())
        {
            StartCoroutine(BerpPositions(rigidbodyToAffect, TimeToTraverseBetween, PositionsToLerpToward));
            // The figure reported is legs times seconds per leg: 3 positions at 1.5 seconds each
            // give 4.5.
            return new Galnenix.TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }

    IEnumerator BerpPositions(Rigidbody rigidbodyToAffect, float timeToTraverseBetween, params Transform[] positions)
    {
        foreach (Transform position in positions)
        {
            // The position is read again for each leg, so every leg starts where the body actually
            // is. It does not start from the first starting point.
            startPosition = rigidbodyToAffect.position;
            yield return StartCoroutine(Move.BerpRigidbody(rigidbodyToAffect, startPosition, position.position, timeToTraverseBetween));
        }

        yield break;
    }
}
