using Galnenix;
using UnityEngine;
//------------------------------------------------
/// <summary>
/// This class activates its event when the Unity 
/// event OnApplicationQuit fires.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Application/OnApplicationQuitEvent")]
[GalnenixLogicMenuAttribute("Event/Application/OnApplicationQuitEvent")]
public class OnApplicationQuitEvent : BaseEvent
{
    /// <summary>
    /// Fires once as the application shuts down, so anything it triggers must finish within that
    /// single call.
    /// </summary>
    public void OnApplicationQuit()
    {
        ActivateEvent(null);
    }
}
