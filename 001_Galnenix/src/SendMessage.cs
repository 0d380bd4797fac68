using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Object/GameObject/Send Message")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/GameObject/Send Message")]
public class SendMessage : AbstractGameObjectEntity {

	public Message MessageToSend;

	/// <summary>
	/// The action fails when there is no target or the method name is empty. A null Message or a
	/// null name would throw here.
	/// </summary>
	protected override TriggerResult Trigger(GameObject target) {
        if (target != null && MessageToSend.MethodName.Length > 0) {
            target.SendMessage(MessageToSend.MethodName, MessageToSend.SendMessageOptions);
            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
	}
}
