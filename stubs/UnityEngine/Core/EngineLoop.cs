// Stand-in for the engine's player loop: the host calls Frame once per frame; also scene builders, prefabs, deferred destroys and Reset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        internal static readonly List<Object> s_PendingDestroy = new List<Object>();
        static bool s_InFrame;
        internal static int s_Building;

        // One frame: Time advances; Start for scripts not yet started; the fixed step (engine hooks, then FixedUpdate);
        // Update; LateUpdate; engine update hooks; due invokes and coroutines; deferred destroys; level loads; input's down/up flags clear.
        public static void Frame(float deltaTime = 1f / 60f)
        {
            s_InFrame = true;
            try
            {
                Time.Advance(deltaTime);
                foreach (MonoBehaviour script in LiveScripts())
                {
                    if (!script.m_Started && IsRunning(script))
                    {
                        script.m_Started = true;
                        Messages.Send(script, "Start", false, null);
                    }
                }
                foreach (Component component in LiveComponents())
                {
                    if (IsRunning(component))
                    {
                        component.EngineFixedUpdate(deltaTime);
                    }
                }
                CallScripts("FixedUpdate");
                CallScripts("Update");
                CallScripts("LateUpdate");
                foreach (Component component in LiveComponents())
                {
                    if (IsRunning(component))
                    {
                        component.EngineUpdate(deltaTime);
                    }
                }
                RunInvokes();
                RunCoroutines();
                DestroyPending();
                RunLevelLoads();
                Input.EndFrame();
            }
            finally
            {
                s_InFrame = false;
            }
        }

        static void CallScripts(string message)
        {
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (script.m_Started && IsRunning(script))
                {
                    Messages.Send(script, message, false, null);
                }
            }
        }

        // Not destroyed, on a live object, and enabled if it is a Behaviour.
        static bool IsRunning(Component component)
        {
            if (component.m_Destroyed || !component.m_Awoken || !component.m_GameObject.IsLive)
            {
                return false;
            }
            Behaviour behaviour = component as Behaviour;
            return (object)behaviour == null || behaviour.m_Enabled;
        }

        static List<Component> LiveComponents()
        {
            List<Component> components = new List<Component>();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.IsLive)
                {
                    components.AddRange(go.m_Components);
                }
            }
            return components;
        }

        static List<MonoBehaviour> LiveScripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (Component component in LiveComponents())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if ((object)script != null)
                {
                    scripts.Add(script);
                }
            }
            return scripts;
        }

        // Sends a message by name to the scripts of one object, as the engine sends its own messages (OnTriggerEnter,
        // OnCollisionEnter, OnBecameVisible, OnApplicationPause...): no error when nothing receives it. Returns whether something did.
        public static bool Send(GameObject target, string methodName)
        {
            return target.IsLive && Messages.SendToObject(target, methodName, false, null);
        }

        public static bool Send(GameObject target, string methodName, object value)
        {
            return target.IsLive && Messages.SendToObject(target, methodName, true, value);
        }

        // Sends a message by name to the scripts of every live object.
        public static void SendToAll(string methodName)
        {
            SendToAll(methodName, false, null);
        }

        public static void SendToAll(string methodName, object value)
        {
            SendToAll(methodName, true, value);
        }

        static void SendToAll(string methodName, bool hasValue, object value)
        {
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (!script.m_Destroyed && script.m_GameObject.IsLive)
                {
                    Messages.Send(script, methodName, hasValue, value);
                }
            }
        }

        // Runs the host's code that creates objects as a level load does: the components added inside are woken (Awake,
        // then OnEnable) only when it returns, in the order the objects were made, so the fields the host sets on them are
        // in place and every object of the build exists when Awake runs. Application.LoadLevel* runs level builders this way.
        public static void Build(Action build)
        {
            s_Building++;
            try
            {
                build();
            }
            finally
            {
                s_Building--;
                if (s_Building == 0)
                {
                    foreach (GameObject go in GameObject.s_All.ToArray())
                    {
                        foreach (Component component in go.m_Components.ToArray())
                        {
                            GameObject.RefreshComponent(component);
                        }
                    }
                }
            }
        }

        // Makes an object and its children a prefab: an asset outside the scene (no Awake or other messages, not found by
        // FindObjectsOfType, kept across level loads) that Instantiate copies into the scene. Mark the root before adding
        // components and children so that none of them is woken.
        public static void MarkPrefab(GameObject root)
        {
            root.m_IsPrefab = true;
            GameObject.RefreshHierarchy(root);
        }

        static void DestroyPending()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object[] pending = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in pending)
                {
                    DestroyNow(o);
                }
            }
        }

        // Destroys at once: OnDisable then OnDestroy on the scripts (and those of the children for a GameObject).
        internal static void DestroyNow(Object o)
        {
            if (o.m_Destroyed)
            {
                return;
            }
            GameObject go = o as GameObject;
            if ((object)go == null)
            {
                Component component = o as Component;
                if ((object)component == null)
                {
                    o.m_Destroyed = true;
                    return;
                }
                DisableForDestroy(component);
                DestroyComponent(component);
                component.m_GameObject.m_Components.Remove(component);
                return;
            }
            List<GameObject> hierarchy = new List<GameObject>();
            CollectHierarchy(go.transform, hierarchy);
            foreach (GameObject member in hierarchy)
            {
                foreach (Component component in member.m_Components.ToArray())
                {
                    DisableForDestroy(component);
                }
            }
            foreach (GameObject member in hierarchy)
            {
                foreach (Component component in member.m_Components.ToArray())
                {
                    DestroyComponent(component);
                }
            }
            Transform parent = go.transform.m_Parent;
            if ((object)parent != null)
            {
                parent.m_Children.Remove(go.transform);
            }
            foreach (GameObject member in hierarchy)
            {
                member.m_Destroyed = true;
                GameObject.s_All.Remove(member);
            }
        }

        static void CollectHierarchy(Transform t, List<GameObject> hierarchy)
        {
            hierarchy.Add(t.m_GameObject);
            foreach (Transform child in t.m_Children)
            {
                CollectHierarchy(child, hierarchy);
            }
        }

        static void DisableForDestroy(Component component)
        {
            Behaviour behaviour = component as Behaviour;
            if ((object)behaviour != null && behaviour.m_Live && !behaviour.m_Destroyed)
            {
                behaviour.m_Live = false;
                MonoBehaviour script = behaviour as MonoBehaviour;
                if ((object)script != null)
                {
                    Messages.Send(script, "OnDisable", false, null);
                }
            }
        }

        static void DestroyComponent(Component component)
        {
            if (component.m_Destroyed)
            {
                return;
            }
            MonoBehaviour script = component as MonoBehaviour;
            if ((object)script != null)
            {
                if (script.m_Awoken)
                {
                    Messages.Send(script, "OnDestroy", false, null);
                }
                StopCoroutines(script);
                CancelInvokes(script, null);
            }
            component.m_Destroyed = true;
        }

        // Destroys everything (without messages) and clears Time, Input, PlayerPrefs, Application, Debug, Screen,
        // Resources and the layer names, then the engine components' own statics.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                foreach (Component component in go.m_Components)
                {
                    component.m_Destroyed = true;
                }
                go.m_Destroyed = true;
            }
            GameObject.s_All.Clear();
            s_PendingDestroy.Clear();
            s_Invokes.Clear();
            foreach (Coroutine coroutine in s_Coroutines)
            {
                coroutine.m_Done = true;
            }
            s_Coroutines.Clear();
            s_InFrame = false;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Application.Reset();
            ResetLevels();
            s_Building = 0;
            Debug.Reset();
            Screen.Reset();
            ScreenCapture.Reset();
            Resources.Reset();
            LayerMask.Reset();
            ResetComponents();
        }

        static partial void ResetComponents();
    }
}
