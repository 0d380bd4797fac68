/*
 * Reacts to colliders entering and leaving this trigger: an entry goes through NotifyThenActivate
 * with true, and an exit calls ActivateEvent directly.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Trigger Inside"), GalnenixLogicMenu("Event/Trigger/Trigger Inside")]
public class OnTriggerInsideEvent : BaseTriggerEvent
{
    public void OnTriggerEnter(Collider other)
    {
        NotifyThenActivate(other, true);
    }

    public void OnTriggerExit(Collider other)
    {
        ActivateEvent(other);
    }
}
