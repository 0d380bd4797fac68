/*
 * Fires the event when a joint on this object breaks, and passes the break force as the value.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Joint Break"), GalnenixLogicMenu("Event/Joint Break")]
public class OnJointBreakEvent : BaseEvent
{
    public void OnJointBreak(float breakForce)
    {
        ActivateEvent(breakForce);
    }
}
