using UnityEngine;
using Galnenix;

/// <summary>
/// This logic is an event that is triggered at the appropriate overridable point in the <see href="http://docs.unity3d.com/Documentation/ScriptReference/MonoBehaviour.FixedUpdate.html">Unity FixedUpdate Cycle</see>.
/// For more information on the lifecycle from this event see: <see href="http://unity3d.com/support/documentation/Manual/ExecutionOrder.html">Unity Lifecycle</see>.
/// </summary>
[GalnenixLogicMenu("Event/Update/Fixed Update")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Update/Fixed Update")]
public class FixedUpdateEvent : BaseEvent
{
    /// <summary>
    /// Fires on the physics step, which may run zero or several times per frame.
    /// </summary>
    public void FixedUpdate()
    {
        ActivateEvent(null);
    }
}
