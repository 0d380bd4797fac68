using UnityEngine;

/// <summary>
/// Event that will activate when the object containing the OnBecameVisible event is becomes visible.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Render/Became Visible")]
[Galnenix.GalnenixLogicMenu("Event/Render/Became Visible")]
public class OnBecameVisibleEvent : BaseEvent
{
    /// <summary>
    /// The engine calls this when any camera starts seeing the object's renderer.
    /// </summary>
    public void OnBecameVisible()
    {
        base.ActivateEvent();
    }
}
