/*
 * Tracks whether a collider with one of the configured names is inside the trigger. Enter and stay
 * set the condition true, and exit sets it false.
 */
using System.Linq;
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Condition/Component/Collider/Name Is Inside Trigger")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Component/Collider/Name Is Inside Trigger")]
public class NameIsInsideTrigger : AbstractTriggerCondition
{
    public string[] NamesToCheck = new string[1] { "Player" };

    public void OnTriggerEnter(Collider other)
    {
        OnTriggerCollision(other, true);
    }

    public void OnTriggerExit(Collider other)
    {
        // With two matching colliders inside, one leaving sets false until the other's next stay
        // message sets it true again.
        OnTriggerCollision(other, false);
    }

    public void OnTriggerStay(Collider other)
    {
        OnTriggerCollision(other, true);
    }

    public override bool OnTriggerCollision(Collider collider, bool toggle)
    {
        if (AnyNameMatches(collider))
        {
            SetConditionState(toggle);
            return true;
        }
        return false;
    }

    private bool AnyNameMatches(Collider collider)
    {
        // Matches the collider's GameObject name exactly and case-sensitively; an empty list
        // matches nothing.
        return !NamesToCheck.IsNullOrEmpty() && NamesToCheck.Any(toCheck => toCheck.Equals(collider.name));
    }
}
