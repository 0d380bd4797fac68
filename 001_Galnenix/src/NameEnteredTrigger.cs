/*
 * Sets the condition true when a collider whose name exactly equals one of the configured names
 * enters the trigger. Nothing in this class sets it back on exit.
 */
using System.Linq;
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Condition/Component/Collider/Name Entered Trigger")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Component/Collider/Name Entered Trigger")]
public class NameEnteredTrigger : AbstractTriggerCondition
{
    public string[] NamesToCheck = new string[1] { "Player" };

    public void OnTriggerEnter(Collider other)
    {
        OnTriggerCollision(other, true);
    }

    public override bool OnTriggerCollision(Collider collisionCollider, bool toggle)
    {
        if (AnyNameMatches(collisionCollider))
        {
            SetConditionState(toggle);
            return true;
        }
        return false;
    }

    private bool AnyNameMatches(Collider collisionCollider)
    {
        // Names are compared with exact, case-sensitive string equality; a null or empty list
        // never matches.
        return !NamesToCheck.IsNullOrEmpty() && NamesToCheck.Any(nameToCheck => nameToCheck.Equals(collisionCollider.name));
    }
}
