using UnityEngine;

/// <summary>
/// Event that will activate the SaveGame event.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Start/Save Game")]
[Galnenix.GalnenixLogicMenu("Event/Start/Save Game")]
public class SaveGameEvent : BaseEvent
{
    /// <summary>
    /// Activation only happens when something calls this method, never on its own.
    /// </summary>
    public void SaveGame()
    {
        this.ActivateEvent();
    }
}
