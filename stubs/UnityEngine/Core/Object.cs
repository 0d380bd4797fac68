// Stand-in for the engine's Object: name, fake null for destroyed objects, deferred Destroy, Instantiate as a deep copy, FindObjectOfType(s).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;

        public string name
        {
            get
            {
                Component component = this as Component;
                if ((object)component != null && (object)component.m_GameObject != null)
                {
                    return component.m_GameObject.name;
                }
                return m_Name;
            }
            set
            {
                Component component = this as Component;
                if ((object)component != null && (object)component.m_GameObject != null)
                {
                    component.m_GameObject.name = value;
                    return;
                }
                m_Name = value;
            }
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.m_Destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        // Called on each copy after Instantiate copied the fields (engine types deep-copy their own reference state here).
        internal virtual void EngineCloned()
        {
        }

        public static void Destroy(Object o)
        {
            if (IsNull(o))
            {
                return;
            }
            if (o is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.", o);
                return;
            }
            EngineLoop.s_PendingDestroy.Add(o);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = GameObjectOf(o);
            if ((object)go == null)
            {
                return;
            }
            go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        static GameObject GameObjectOf(Object o)
        {
            if (IsNull(o))
            {
                return null;
            }
            GameObject go = o as GameObject;
            if ((object)go != null)
            {
                return go;
            }
            Component component = o as Component;
            return (object)component != null ? component.m_GameObject : null;
        }

        public static Object FindObjectOfType(Type type)
        {
            // Gives the first live match in creation order, while Unity makes no promise about
            // which match it returns.
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.m_Destroyed || !go.IsLive)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                    continue;
                }
                foreach (Component component in go.m_Components)
                {
                    if (!component.m_Destroyed && type.IsInstanceOfType(component))
                    {
                        found.Add(component);
                    }
                }
            }
            // The array has the asked type, as the engine's does, so callers may cast it, e.g. (Rigidbody[]).
            if (!typeof(Object).IsAssignableFrom(type))
            {
                return found.ToArray();
            }
            Object[] typed = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(typed);
            return typed;
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, false, default(Vector3), default(Quaternion));
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, true, position, rotation);
        }

        static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceRoot = GameObjectOf(original);
            if ((object)sourceRoot == null)
            {
                // An asset (material, mesh, clip...): a member-wise copy.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Destroyed = false;
                copy.m_Name = original.m_Name + "(Clone)";
                copy.EngineCloned();
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copyRoot = CopyHierarchy(sourceRoot, null, map, pairs);

            foreach (KeyValuePair<Component, Component> pair in pairs)
            {
                CopyFields(pair.Key, pair.Value, map);
            }
            foreach (KeyValuePair<Component, Component> pair in pairs)
            {
                pair.Value.EngineCloned();
            }

            Transform source = sourceRoot.transform;
            Transform target = copyRoot.transform;
            target.m_LocalPosition = placed ? position : source.position;
            target.m_LocalRotation = placed ? rotation : source.rotation;
            target.m_LocalScale = source.localScale;
            copyRoot.name = sourceRoot.name + "(Clone)";

            GameObject.RefreshHierarchy(copyRoot);
            object result;
            return map.TryGetValue(original, out result) ? (Object)result : copyRoot;
        }

        static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.m_Tag = source.m_Tag;
            copy.m_Layer = source.m_Layer;
            map[source] = copy;
            Transform copyTransform = copy.transform;
            map[source.transform] = copyTransform;
            copyTransform.m_LocalPosition = source.transform.m_LocalPosition;
            copyTransform.m_LocalRotation = source.transform.m_LocalRotation;
            copyTransform.m_LocalScale = source.transform.m_LocalScale;
            if ((object)parent != null)
            {
                copyTransform.m_Parent = parent;
                parent.m_Children.Add(copyTransform);
            }
            foreach (Component component in source.m_Components)
            {
                if (component is Transform || component.m_Destroyed)
                {
                    continue;
                }
                Component created = GameObject.CreateComponent(component.GetType());
                created.m_GameObject = copy;
                copy.m_Components.Add(created);
                map[component] = created;
                pairs.Add(new KeyValuePair<Component, Component>(component, created));
            }
            foreach (Transform child in source.transform.m_Children.ToArray())
            {
                if (!child.gameObject.m_Destroyed)
                {
                    CopyHierarchy(child.gameObject, copyTransform, map, pairs);
                }
            }
            return copy;
        }

        // Engine components copy every field; scripts copy what the engine serializes (public or [SerializeField] fields of serializable types).
        static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            Behaviour sourceBehaviour = source as Behaviour;
            if ((object)sourceBehaviour != null)
            {
                ((Behaviour)target).m_Enabled = sourceBehaviour.m_Enabled;
            }
            bool script = source is MonoBehaviour;
            for (Type type = source.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (script && !IsSerialized(field))
                    {
                        continue;
                    }
                    field.SetValue(target, CopyValue(field.GetValue(source), map, script));
                }
            }
        }

        // The engine's serializer leaves no serialized field of a new script null: strings are empty, arrays and lists
        // empty, and each [Serializable] class a new instance with its own fields filled the same way (to its depth limit).
        internal static void FillSerializedNulls(object target, int depth)
        {
            for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type fieldType = field.FieldType;
                    if (field.GetValue(target) != null || !IsSerialized(field) || typeof(Object).IsAssignableFrom(fieldType))
                    {
                        continue;
                    }
                    if (fieldType == typeof(string))
                    {
                        field.SetValue(target, "");
                    }
                    else if (fieldType.IsArray)
                    {
                        field.SetValue(target, Array.CreateInstance(fieldType.GetElementType(), 0));
                    }
                    else if (depth < 7 && fieldType.GetConstructor(Type.EmptyTypes) != null)
                    {
                        object value = Activator.CreateInstance(fieldType);
                        field.SetValue(target, value);
                        if (!(value is IList))
                        {
                            FillSerializedNulls(value, depth + 1);
                        }
                    }
                }
            }
        }

        static bool IsSerialized(FieldInfo field)
        {
            if (field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false))
            {
                return false;
            }
            if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true))
            {
                return false;
            }
            return IsSerializableType(field.FieldType);
        }

        static bool IsSerializableType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && IsSerializableElement(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableElement(type.GetGenericArguments()[0]);
            }
            return IsSerializableElement(type);
        }

        static bool IsSerializableElement(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray || type.IsGenericType || type.IsAbstract || type.IsInterface || typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly)
            {
                return true;
            }
            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object value, Dictionary<object, object> map, bool script)
        {
            // A null value stays null in the clone, even in a script's serialized string, array,
            // list or [Serializable] class field, where Unity's serializer would give the clone an
            // empty string, an empty collection or a new instance.
            if (value == null)
            {
                return null;
            }
            Object unityObject = value as Object;
            if ((object)unityObject != null)
            {
                object mapped;
                return map.TryGetValue(unityObject, out mapped) ? mapped : value;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string)
            {
                return value;
            }
            Array array = value as Array;
            if (array != null)
            {
                if (array.Rank != 1)
                {
                    return array.Clone();
                }
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, script), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    list.Add(CopyValue(item, map, script));
                }
                return list;
            }
            if (!script || type.Assembly == typeof(Object).Assembly || !type.IsDefined(typeof(SerializableAttribute), false) || typeof(Delegate).IsAssignableFrom(type))
            {
                return value;
            }
            // A script's [Serializable] class or struct is a value to the engine's serializer: copy its serialized fields.
            object existing;
            // A class instance reached twice maps to one copy here, so two fields that shared it
            // still share it in the clone; Unity's serializer stores such classes by value, so
            // each field gets its own separate copy.
            if (!type.IsValueType && map.TryGetValue(value, out existing))
            {
                return existing;
            }
            object duplicate = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            if (!type.IsValueType)
            {
                map[value] = duplicate;
            }
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object fieldValue = field.GetValue(value);
                    field.SetValue(duplicate, IsSerialized(field) ? CopyValue(fieldValue, map, true) : fieldValue);
                }
            }
            return duplicate;
        }
    }
}
