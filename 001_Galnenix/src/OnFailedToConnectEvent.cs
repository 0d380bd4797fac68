using UnityEngine;

/// <summary>
/// Event triggered when failed to connect to a server.
/// </summary>
[Galnenix.GalnenixLogicMenu("Event/Network/Failed To Connect")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Failed To Connect")]
public class OnFailedToConnectEvent : BaseEvent
{
    /// <summary>
    /// The error code is ignored, so every kind of connection failure activates the same event.
    /// </summary>
    public void OnFailedToConnect(NetworkConnectionError networkConnectionError)
    {
        ActivateEvent();
    }
}
