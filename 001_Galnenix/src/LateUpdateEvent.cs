/*
 * Fires its event once per frame from LateUpdate, after that frame's Update calls, and passes no
 * argument.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
[GalnenixLogicMenuAttribute("Event/Update/Late Update")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Update/Late Update")]
public class LateUpdateEvent : BaseEvent
{
    public void LateUpdate()
    {
        base.ActivateEvent(null);
    }
}
