// Stand-in for the engine's Component: the part of a GameObject that scripts and engine types derive from, with lookups on its object.
using System;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return (object)m_GameObject != null ? m_GameObject.transform : null; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return m_GameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>();
        }

        // Hooks for engine components, called by the frame loop on every component of an active GameObject
        // (for a Behaviour only while enabled).
        // Once, when the component first becomes live on an active GameObject (where a script gets Awake).
        internal virtual void EngineAwake()
        {
        }

        // Once per frame, in the fixed step, before the scripts' FixedUpdate.
        internal virtual void EngineFixedUpdate(float dt)
        {
        }

        // Once per frame, after LateUpdate.
        internal virtual void EngineUpdate(float dt)
        {
        }
    }
}
