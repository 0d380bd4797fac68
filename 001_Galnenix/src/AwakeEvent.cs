using Galnenix;
using UnityEngine;
//------------------------------------------------
/// <summary>
/// Event monobehaviour that activates its event when Awake is called.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Start/Awake")]
[GalnenixLogicMenuAttribute("Event/Start/Awake")]
public class AwakeEvent : BaseEvent
{
    /// <summary>
    /// Runs during Awake, before Start, so other components may not have initialised yet when the
    /// event fires.
    /// </summary>
    public void Awake()
    {
        ActivateEvent(null);
    }
}
