using Galnenix;
using UnityEngine;

//----------------------------------------------
/// <summary>
/// Event monobehaviour that activates its event upon the Unity event.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Network/Failed To Connect To Master Server")]
[GalnenixLogicMenuAttribute("Event/Network/Failed To Connect To Master Server")]
public class OnFailedToConnectToMasterServerEvent : BaseEvent
{
    /// <summary>
    /// The connection error is dropped; listeners receive null and cannot tell which failure
    /// happened.
    /// </summary>
    public void OnFailedToConnectToMasterServer(NetworkConnectionError networkConnectionError)
    {
        ActivateEvent(null);
    }
}
