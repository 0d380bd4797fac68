using UnityEngine;

namespace Game.Tests
{
    // Wiring shared by the game tests: scripts on objects of their own, action callers and keys pressed as a player does.
    public abstract class GameTest : EngineTest
    {
        protected static T Add<T>(Vector3 position = default(Vector3)) where T : Component
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.position = position;
            return go.AddComponent<T>();
        }

        // A trigger with the actions given.
        protected static T Caller<T>(GameObject go, params BaseAction[] actions) where T : BaseCallActions
        {
            T caller = go.AddComponent<T>();
            caller.actionsToCall = actions;
            return caller;
        }

        // A caller that runs the actions when the key goes down, as a menu button's key does.
        protected static void OnKey(KeyCode key, params BaseAction[] actions)
        {
            Caller<CallActionsOnKeyCode>(new GameObject("key"), actions).key = key;
        }

        protected static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            Frames(1);
            Input.SetKey(key, false);
        }
    }
}
