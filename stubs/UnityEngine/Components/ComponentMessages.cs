// Part of the engine's plain stand-in: sends engine messages (network, render) by name to the scripts that declare them, receivers optional.
namespace UnityEngine
{
    internal static partial class ComponentMessages
    {
        // Sends the message to the scripts of every active GameObject.
        internal static void Broadcast(string method)
        {
            foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
            {
                Messages.SendToObject((GameObject)o, method, false, null);
            }
        }

        internal static void Broadcast(string method, object value)
        {
            foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
            {
                Messages.SendToObject((GameObject)o, method, true, value);
            }
        }

        // Sends the message to the scripts of one GameObject.
        internal static void Send(GameObject target, string method)
        {
            if (target != null)
            {
                Messages.SendToObject(target, method, false, null);
            }
        }
    }
}
