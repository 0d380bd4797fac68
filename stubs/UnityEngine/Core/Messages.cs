// Stand-in for the engine's messages by name: finds a script's public or private method (walking base types, most-derived first) and calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class Messages
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        // Methods of that name with no or one parameter, most-derived class first.
        static MethodInfo[] Candidates(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!s_Methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo[]>();
                s_Methods[type] = byName;
            }
            MethodInfo[] found;
            if (!byName.TryGetValue(name, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                {
                    foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (method.Name == name && !method.IsGenericMethodDefinition && method.GetParameters().Length <= 1)
                        {
                            list.Add(method);
                        }
                    }
                }
                found = list.ToArray();
                byName[name] = found;
            }
            return found;
        }

        // The method a message calls: with a value, one taking that value if there is one, else one taking nothing.
        internal static MethodInfo Find(Type type, string name, bool hasValue, object value)
        {
            MethodInfo[] candidates = Candidates(type, name);
            if (hasValue)
            {
                foreach (MethodInfo method in candidates)
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length == 1 && Accepts(parameters[0].ParameterType, value))
                    {
                        return method;
                    }
                }
            }
            foreach (MethodInfo method in candidates)
            {
                if (method.GetParameters().Length == 0)
                {
                    return method;
                }
            }
            return null;
        }

        static bool Accepts(Type parameterType, object value)
        {
            if (value == null)
            {
                return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
            }
            return parameterType.IsInstanceOfType(value);
        }

        // Calls the message on one script; returns whether it had a receiver. A method returning IEnumerator runs as a coroutine.
        internal static bool Send(MonoBehaviour target, string name, bool hasValue, object value)
        {
            MethodInfo method = Find(target.GetType(), name, hasValue, value);
            if (method == null)
            {
                return false;
            }
            object result;
            try
            {
                object[] arguments = method.GetParameters().Length == 1 ? new object[] { value } : null;
                result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
            catch (Exception exception)
            {
                Debug.LogException(exception, target);
                return true;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && !target.m_Destroyed)
            {
                target.StartCoroutine(routine);
            }
            return true;
        }

        // Calls the message on every script of one object; returns whether any had a receiver.
        internal static bool SendToObject(GameObject go, string name, bool hasValue, object value)
        {
            bool received = false;
            foreach (Component component in go.m_Components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if ((object)script != null && !script.m_Destroyed && Send(script, name, hasValue, value))
                {
                    received = true;
                }
            }
            return received;
        }
    }
}
