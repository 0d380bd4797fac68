using UnityEngine;
using System.Collections;

/// <summary>
/// Event triggered when the application's focus changes.
/// </summary>
[Galnenix.GalnenixLogicMenu("Event/Application/Application Focus")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Application/Application Focus")]
public class OnApplicationFocusEvent : BaseEvent
{
    /// <summary>
    /// The focus flag is not taken, so gaining and losing focus both activate the event.
    /// </summary>
    public IEnumerator OnApplicationFocus()
    {
        ActivateEvent();
        yield return null;
    }
}
