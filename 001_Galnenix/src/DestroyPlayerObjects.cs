/*
 * Destroys every networked object owned by the connections picked by player number.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Network/Destroy Player Objects")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Destroy Player Objects")]
public class DestroyPlayerObjects : AbstractPlayerIdEntity {
	public bool SendDisconnectionNotification = true;

	protected override TriggerResult Trigger(int target) {
        // Each number is an index into the current connections. For example, with two connections,
        // 0 and 1 act while 2 fails.
        if (target < Network.connections.Length) {
			var player = Network.connections[target];
			Network.DestroyPlayerObjects(player);

            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
	}
}
