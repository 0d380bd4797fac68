using System;
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will toggle the reciving enabled state of a certain network player and group(See NetworkPlayer on <see href="http://docs.unity3d.com/Documentation/ScriptReference/NetworkPlayer.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Network/Toggle Receiving Enabled")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Toggle Receiving Enabled")]
public class ToggleReceivingEnabled : AbstractPlayerGroupEntity
{
    public Boolean ReceivingEnabled = false;

    /// <summary>
    /// Player indexes Network.connections, so it refers to the current connection order, not a
    /// fixed player id.
    /// </summary>
    protected override TriggerResult Trigger(PlayerGroup target)
    {
        // An index past the end fails instead of throwing; a negative index is not checked here.
        if (target.Player < Network.connections.Length)
        {
            NetworkPlayer targetPlayer = Network.connections[target.Player];
            Network.SetReceivingEnabled(targetPlayer, target.Group, ReceivingEnabled);
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
