// Stand-in for the engine's MonoBehaviour: the base of every script, with Invoke by name and coroutines run by the frame loop.
using System.Collections;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_Started;

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            EngineLoop.CancelInvokes(this, null);
        }

        public bool IsInvoking()
        {
            return EngineLoop.HasInvokes(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if ((object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!", this);
                return null;
            }
            return EngineLoop.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            // Only a parameterless method is looked up, since no argument is passed; Unity also
            // offers StartCoroutine(string, object), which hands the method one value.
            System.Reflection.MethodInfo method = Messages.Find(GetType(), methodName, false, null);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!", this);
                return null;
            }
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }
    }
}
