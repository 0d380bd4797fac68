using UnityEngine;
using Galnenix;

/// <summary>
/// This logic is an event that is triggered at the appropriate overridable point in the <see href="http://docs.unity3d.com/Documentation/ScriptReference/MonoBehaviour.Update.html">Unity Update Cycle</see>.
/// For more information on the lifecycle from this event see: <see href="http://unity3d.com/support/documentation/Manual/ExecutionOrder.html">Unity Lifecycle</see>.
/// </summary>
[GalnenixLogicMenu("Event/Update/Update")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Update/Update")]
public class UpdateEvent : BaseEvent
{
    /// <summary>
    /// Fires once per rendered frame, so the linked performers run every frame.
    /// </summary>
    public void Update()
    {
        ActivateEvent(null);
    }
}
