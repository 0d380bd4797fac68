/*
 * Turns sending to one connected player in one group on or off as SendingEnabled says, rather than
 * flipping the current state.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Toggle Player Sending Enabled"), GalnenixLogicMenu("Performer/Network/Toggle Player Sending Enabled")]
public class TogglePlayerSendingEnabled : AbstractPlayerGroupEntity
{
    public bool SendingEnabled = false;

    protected override TriggerResult Trigger(Galnenix.PlayerGroup target)
    {
        // Player is an index into Network.connections, so with 2 connections a Player of 2 fails
        // without changing anything.
        if (target.Player < Network.connections.Length)
        {
            NetworkPlayer connection = Network.connections[target.Player];
            Network.SetSendingEnabled(connection, target.Group, SendingEnabled);

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
