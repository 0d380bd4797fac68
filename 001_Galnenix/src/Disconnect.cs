/*
 * Closes network connections picked by player number, optionally telling each player it was
 * disconnected.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Disconnect")]
[GalnenixLogicMenu("Performer/Network/Disconnect")]
public class Disconnect : AbstractPlayerIdEntity {
	public bool SendDisconnectionNotification = true;

	protected override TriggerResult Trigger(int target) {
        // Numbers index into Network.connections; a number at or past its length fails for that
        // entry only.
        if (target < Network.connections.Length) {
            var player = Network.connections[target];
            Network.CloseConnection(player, SendDisconnectionNotification);

            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
	}
}
