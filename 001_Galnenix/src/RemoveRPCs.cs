/*
 * Removes the buffered remote calls sent by the connections picked by player number.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Network/Remove RPCs")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Remove RPCs")]
public class RemoveRPCs : AbstractPlayerIdEntity {
	public bool SendDisconnectionNotification = true;

	protected override TriggerResult Trigger(int target) {
        // Numbers index into Network.connections; a number past its end fails for that entry.
        if (target < Network.connections.Length) {
            var player = Network.connections[target];
            Network.RemoveRPCs(player);

            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
	}
}
