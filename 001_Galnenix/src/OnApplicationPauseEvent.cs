/*
 * Fires the event with a null value on each OnApplicationPause message, without telling pausing
 * apart from resuming.
 */
using UnityEngine;
using System.Collections;

using Galnenix;

[GalnenixLogicMenu("Event/Application/Application Pause"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Application/Application Pause")]
public class OnApplicationPauseEvent : BaseEvent
{
    public IEnumerator OnApplicationPause()
    {
        ActivateEvent(null);
        yield return null;
    }
}
