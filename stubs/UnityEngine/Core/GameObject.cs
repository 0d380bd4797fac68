// Stand-in for the engine's GameObject: a named object holding components, with tag, layer, activity (OnEnable/OnDisable), lookups and messages by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        // Every GameObject not yet destroyed, in creation order.
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal string m_Tag = "Untagged";
        internal int m_Layer;
        internal bool m_DontDestroyOnLoad;
        internal bool m_IsPrefab;
        Transform m_Transform;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            s_All.Add(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored as the tag here, while Unity throws when the tag is not defined
            // in the project's tag list.
            set { m_Tag = value; }
        }

        public int layer
        {
            get { return m_Layer; }
            // Any value is stored here, while Unity logs an error for a layer outside 0 to 31.
            set { m_Layer = value; }
        }

        // Active in the hierarchy: this object and all its parents are active.
        internal bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // Part of a host-made prefab (an asset outside the scene): gets no messages and is not found.
        internal bool inPrefab
        {
            get { return m_Transform.root.m_GameObject.m_IsPrefab; }
        }

        // In the running scene: not destroyed, active in the hierarchy and not part of a prefab.
        internal bool IsLive
        {
            get { return !m_Destroyed && activeInHierarchy && !inPrefab; }
        }

        // The legacy property: reads as active in the hierarchy; sets this object's own flag.
        public bool active
        {
            get { return activeInHierarchy; }
            set
            {
                if (m_ActiveSelf == value)
                {
                    return;
                }
                m_ActiveSelf = value;
                RefreshHierarchy(this);
            }
        }

        public void SetActiveRecursively(bool state)
        {
            SetActiveFlags(m_Transform, state);
            RefreshHierarchy(this);
        }

        static void SetActiveFlags(Transform t, bool state)
        {
            t.m_GameObject.m_ActiveSelf = state;
            foreach (Transform child in t.m_Children)
            {
                SetActiveFlags(child, state);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return m_Transform;
            }
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (require.m_Type0 != null && GetComponentOfType(require.m_Type0) == null)
                {
                    AddComponent(require.m_Type0);
                }
            }
            Component component = CreateComponent(componentType);
            if (component is MonoBehaviour)
            {
                Object.FillSerializedNulls(component, 0);
            }
            component.m_GameObject = this;
            m_Components.Add(component);
            RefreshComponent(component);
            return component;
        }

        // A script whose only constructor takes values (the engine builds scripts itself) gets their defaults.
        internal static Component CreateComponent(Type type)
        {
            System.Reflection.ConstructorInfo[] constructors = type.GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (constructors.Length == 0 || Array.Exists(constructors, c => c.GetParameters().Length == 0))
            {
                return (Component)Activator.CreateInstance(type, true);
            }
            System.Reflection.ParameterInfo[] parameters = constructors[0].GetParameters();
            return (Component)constructors[0].Invoke(Array.ConvertAll(parameters, p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null));
        }

        Component GetComponentOfType(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (!component.m_Destroyed && type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            // A type that is neither a Component nor an interface is not rejected here, while
            // Unity's GetComponent throws an ArgumentException for it.
            return (T)(object)GetComponentOfType(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            foreach (Component component in go.m_Components)
            {
                if (!component.m_Destroyed && component is T)
                {
                    found.Add((T)(object)component);
                }
            }
        }

        // Depth first over this object and its children, skipping inactive objects as the engine does.
        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            CollectInChildren(m_Transform, found);
            return found.ToArray();
        }

        static void CollectInChildren<T>(Transform t, List<T> found)
        {
            if (t.m_GameObject.m_Destroyed || !t.m_GameObject.activeInHierarchy)
            {
                return;
            }
            Collect(t.m_GameObject, found);
            foreach (Transform child in t.m_Children)
            {
                CollectInChildren(child, found);
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, false, null);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, true, value);
        }

        void SendMessage(string methodName, bool hasValue, object value)
        {
            if (!IsLive)
            {
                return;
            }
            if (!Messages.SendToObject(this, methodName, hasValue, value))
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!", this);
            }
        }

        public void SendMessageUpwards(string methodName)
        {
            if (!IsLive)
            {
                return;
            }
            bool received = false;
            for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.m_Destroyed && Messages.SendToObject(t.m_GameObject, methodName, false, null))
                {
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!", this);
            }
        }

        // Sends the message to this object and all of its active children.
        public void BroadcastMessage(string methodName)
        {
            if (!IsLive)
            {
                return;
            }
            bool received = false;
            foreach (Transform t in GetComponentsInChildren<Transform>())
            {
                if (Messages.SendToObject(t.m_GameObject, methodName, false, null))
                {
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!", this);
            }
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // No mesh or material is set on the filter and renderer here, while Unity gives each
            // primitive its built-in mesh and default material.
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            if (type == PrimitiveType.Sphere)
            {
                go.AddComponent<SphereCollider>();
            }
            else if (type == PrimitiveType.Cube)
            {
                go.AddComponent<BoxCollider>();
            }
            else if (type == PrimitiveType.Capsule || type == PrimitiveType.Cylinder)
            {
                go.AddComponent<CapsuleCollider>();
            }
            else
            {
                go.AddComponent<MeshCollider>();
            }
            return go;
        }

        // Brings one component in line with its object's state: Awake once when the object is live, then OnEnable/OnDisable
        // as a Behaviour becomes live or stops being live; deactivating the object stops its coroutines.
        internal static void RefreshComponent(Component component)
        {
            if (component.m_Destroyed || EngineLoop.s_Building > 0)
            {
                return;
            }
            GameObject go = component.m_GameObject;
            bool live = go.IsLive;
            MonoBehaviour script = component as MonoBehaviour;
            if (live && !component.m_Awoken)
            {
                component.m_Awoken = true;
                if ((object)script != null)
                {
                    Messages.Send(script, "Awake", false, null);
                }
                else
                {
                    component.EngineAwake();
                }
                if (component.m_Destroyed)
                {
                    return;
                }
                live = go.IsLive;
            }
            Behaviour behaviour = component as Behaviour;
            if ((object)behaviour == null)
            {
                return;
            }
            bool shouldBeLive = live && behaviour.m_Enabled;
            if (shouldBeLive && !behaviour.m_Live)
            {
                behaviour.m_Live = true;
                if ((object)script != null)
                {
                    Messages.Send(script, "OnEnable", false, null);
                }
            }
            else if (!shouldBeLive && behaviour.m_Live)
            {
                behaviour.m_Live = false;
                if ((object)script != null)
                {
                    Messages.Send(script, "OnDisable", false, null);
                }
            }
            if (!live && (object)script != null && !go.activeInHierarchy)
            {
                EngineLoop.StopCoroutines(script);
            }
        }

        // Brings every component of an object and its children in line with their state (see RefreshComponent).
        internal static void RefreshHierarchy(GameObject go)
        {
            if (go.m_Destroyed)
            {
                return;
            }
            foreach (Component component in go.m_Components.ToArray())
            {
                RefreshComponent(component);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                RefreshHierarchy(child.m_GameObject);
            }
        }
    }
}
