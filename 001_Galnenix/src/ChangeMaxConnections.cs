using UnityEngine;

/// <summary>
/// Changes the number of maximum clients/players allowed to join.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Network/Variables/Change Max Connections")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Change Max Connections")]
public class ChangeMaxConnections : Performer
{
    public int MaxConnections = 2;

    /// <summary>
    /// This always reports success, since the value goes to a global network setting with no target
    /// to check.
    /// </summary>
    protected override Galnenix.TriggerResult OnActivatedByTrigger(object value = null)
    {
        Network.maxConnections = MaxConnections;

        return new Galnenix.TriggerResult(this, 0, true);
    }
}
