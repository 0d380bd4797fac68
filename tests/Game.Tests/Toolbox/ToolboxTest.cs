using System;
using System.Linq;
using System.Reflection;
using Galnenix.Logic;
using UnityEngine;

namespace Game.Tests
{
    // Wiring shared by the toolbox tests: performers on a holder a StartEvent fires, loggers as linked objects, events as a scene builds them.
    public abstract class ToolboxTest : EngineTest
    {
        protected readonly GameObject performers;

        protected ToolboxTest()
        {
            performers = new GameObject("performers");
        }

        // A StartEvent on its own object, linked to the object that holds the performers.
        protected GameObject Linked()
        {
            new GameObject("event").AddComponent<StartEvent>().GameObjectsToTrigger = new[] { performers };
            return performers;
        }

        protected void Fire(float deltaTime = 0.1f)
        {
            Linked();
            Frames(1, deltaTime);
        }

        // A linked object whose LogDebug logs the text.
        protected static GameObject Logger(string text)
        {
            GameObject go = new GameObject(text);
            go.AddComponent<LogDebug>().DebugText = text;
            return go;
        }

        protected static string[] Logged()
        {
            return Debug.Messages.Where(m => m.StartsWith("Log: ")).Select(m => m.Substring(5)).ToArray();
        }

        // The event added (to the host, or a new object) as a scene load adds it: Awake runs once its links are set.
        protected static BaseEvent Event(Type type, GameObject host, params GameObject[] links)
        {
            BaseEvent added = null;
            EngineLoop.Build(() =>
            {
                added = (BaseEvent)(host ?? new GameObject(type.Name)).AddComponent(type);
                added.GameObjectsToTrigger = links;
            });
            return added;
        }

        protected static T Event<T>(GameObject host, params GameObject[] links) where T : BaseEvent
        {
            return (T)Event(typeof(T), host, links);
        }

        // A condition gating a SaveGameEvent whose linked object logs the condition's type name.
        protected static T Gate<T>(GameObject host = null) where T : AbstractCondition
        {
            return Event<SaveGameEvent>(host, Logger(typeof(T).Name)).gameObject.AddComponent<T>();
        }

        // Links the performer on to the objects.
        protected static T Then<T>(T performer, params GameObject[] links) where T : Performer
        {
            performer.GameObjectsToTrigger = links;
            return performer;
        }

        // Adds a performer with its targets set.
        protected static T Add<T>(GameObject holder, params object[] targets) where T : Component
        {
            T performer = holder.AddComponent<T>();
            Targets(performer, targets);
            return performer;
        }

        protected T Add<T>(Component target) where T : Performer
        {
            return Add<T>(performers, target);
        }

        // The performer's targets: its [OutgoingTarget] array or list, or its "...ToAffect" one.
        private static FieldInfo[] TargetFields(Type type)
        {
            return Array.FindAll(type.GetFields(), f => f.IsDefined(typeof(OutgoingTargetAttribute), true) || f.Name.EndsWith("ToAffect"));
        }

        private static Type Element(FieldInfo field)
        {
            return field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType.GetGenericArguments()[0];
        }

        protected static Component NewTarget(Type type)
        {
            return new GameObject("target").AddComponent(Element(TargetFields(type)[0]));
        }

        // Fills the performer's targets as the inspector does.
        protected static void Targets(Component performer, params object[] targets)
        {
            foreach (FieldInfo field in TargetFields(performer.GetType()))
            {
                Array array = Array.CreateInstance(Element(field), targets.Length);
                Array.Copy(targets, array, targets.Length);
                field.SetValue(performer, field.FieldType.IsArray ? array : Activator.CreateInstance(field.FieldType, array));
            }
        }

        // A linked object whose performer scales the marker to 2: shows that the chain went on.
        protected static GameObject Follower(Transform marker)
        {
            GameObject follower = new GameObject("follower");
            Add<ChangeLocalScale>(follower, marker).LocalScale = Vector3.one * 2f;
            return follower;
        }
    }
}
