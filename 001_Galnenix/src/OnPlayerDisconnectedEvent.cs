using UnityEngine;

/// <summary>
/// Event triggered when running as the server the client disconnects.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Player Disconnected")]
[Galnenix.GalnenixLogicMenu("Event/Network/Player Disconnected")]
public class OnPlayerDisconnectedEvent : BaseEvent
{
    /// <summary>
    /// The engine sends this message only when running as the server. It is not tied to any
    /// particular player.
    /// </summary>
    public void OnPlayerDisconnected()
    {
        ActivateEvent();
    }
}
