using UnityEngine;
using Galnenix;


//------------------------------------------------
/// <summary>
/// Moves the rigidbody towards the position of the given game object.
/// This function does not modify its internal values. 
/// Rather, we need to detect movement and specify it via MovePosition.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Move Rigidbody Towards")]
[GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Movement/Move Rigidbody Towards")]
public class MoveRigidbodyTowards : AbstractRigidbodyPerformer
{
    public Transform MoveToward;
    public float MaxDelta = 1;

    /// <summary>
    /// The step is scaled by Time.deltaTime, so MaxDelta is in units per second. For example, 2 at
    /// 50 fps moves at most 0.04 per call, and the target is never overshot.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Rigidbody rigidbodyToAffect)
    {
        if (rigidbodyToAffect && MoveToward)
        {
            Vector3 newPosition = Vector3.MoveTowards(rigidbodyToAffect.position, MoveToward.position, Time.deltaTime * MaxDelta);

            rigidbodyToAffect.MovePosition(newPosition);
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
