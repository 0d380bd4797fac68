/*
 * Calls a named method on a GameObject's scripts through Unity messaging, in the chosen direction.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Object/GameObject/Send Message")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/GameObject/Send Message")]
public class SendMessage : AbstractGameObjectEntity {

	public Message MessageToSend;

	protected override TriggerResult Trigger(GameObject target) {
        // An empty method name fails without sending.
        if (target != null && MessageToSend.MethodName.Length > 0) {
            switch (MessageToSend.SendMessageOptions) {
                // Upwards reaches the object and its ancestors, Broadcast reaches the object and
                // its descendants, and any other option reaches only the object itself.
                case Galnenix.SendMessageOptions.Upwards: target.SendMessageUpwards(MessageToSend.MethodName); break;
                case Galnenix.SendMessageOptions.Broadcast: target.BroadcastMessage(MessageToSend.MethodName); break;
                default: target.SendMessage(MessageToSend.MethodName); break;
            }
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
	}
}
