using UnityEngine;

/// <summary>
/// Event that will activate when coming into a trigger and colliding with another trigger, equal to the TagToCheckFor.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Trigger/Tag Trigger Stay")]
[Galnenix.GalnenixLogicMenu("Event/Trigger/Tag Trigger Stay")]
public class OnTagTriggerStayEvent : BaseTagTriggerEvent
{
    /// <summary>
    /// This fires on every physics step while the contact lasts, not just once.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        base.Activate(other);
    }
}
