/*
 * Activates the event for a collider only when its tag matches any configured tag, and can log
 * each check.
 */
using Galnenix;
using UnityEngine;

public class BaseTagTriggerEvent : BaseEvent
{
    [UseTagSelector]
    public string[] TagsToCheck = new string[1] { "Player" };

    [SerializeField]
    private bool toggleDebug = false;

    protected void Activate(Collider other)
    {
        if (TagMatches(other))
        {
            ActivateEvent(other);
        }
    }

    protected bool TagMatches(Collider colliderToMatch)
    {
        if (toggleDebug)
        {
            // The log names only the first configured tag, while the match below tests every
            // entry.
            Debug.Log("Checking to see if " + colliderToMatch.tag + " matches with " + TagsToCheck[0], colliderToMatch);
        }

        return TagIsInsideTrigger.AnyTagMatches(colliderToMatch, TagsToCheck);
    }
}
