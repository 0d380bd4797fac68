using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Sends a message to the target game object and all of its ancestors.
/// See: http://docs.unity3d.com/Documentation/ScriptReference/SendMessagesUpwards.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/GameObject/Send Message Upwards")]
[GalnenixLogicMenuAttribute("Performer/Object/GameObject/Send Message Upwards")]
public class SendMessageUpwards : AbstractGameObjectEntity
{
    public Message MessageToSend;

    protected override Galnenix.TriggerResult Trigger(GameObject target)
    {
        // Both a target and a non-empty method name are required; an empty name returns a failed
        // result without sending anything.
        if (target != null && MessageToSend.MethodName.Length > 0)
        {
            target.SendMessageUpwards(MessageToSend.MethodName);
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
