using Galnenix;
using UnityEngine;
//------------------------------------------------
/// <summary>
/// This class activates its event when the Unity 
/// event OnLevelWasLoaded fires.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Application/Level Was Loaded")]
[GalnenixLogicMenuAttribute("Event/Application/Level Was Loaded")]
public class OnLevelWasLoadedEvent : BaseEvent
{
    /// <summary>
    /// The loaded level index is passed on as the event payload, unlike most events here, which
    /// pass null.
    /// </summary>
    public void OnLevelWasLoaded(int level)
    {
        ActivateEvent(level);
    }
}
