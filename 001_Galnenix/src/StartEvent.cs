/*
 * Fires the event once at Start, after calling the base Start.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Event/Start/Start")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Start/Start")]
public class StartEvent : BaseEvent
{
    public override void Start()
    {
        base.Start();
        ActivateEvent();
    }
}
