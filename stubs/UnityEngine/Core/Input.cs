// Stand-in for the engine's Input: state the host sets between frames (keys, buttons, axes, mouse, touches, acceleration, joysticks);
// a key or button pressed or released reports Down or Up until the end of the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysUp = new HashSet<KeyCode>();
        static readonly HashSet<string> s_Buttons = new HashSet<string>();
        static readonly HashSet<string> s_ButtonsDown = new HashSet<string>();
        static readonly HashSet<int> s_Mouse = new HashSet<int>();
        static readonly HashSet<int> s_MouseDown = new HashSet<int>();
        static readonly HashSet<int> s_MouseUp = new HashSet<int>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static Touch[] s_Touches = new Touch[0];
        static string[] s_JoystickNames = new string[0];

        // Settable by the host.
        public static Vector3 mousePosition { get; set; }
        /// <summary>
        /// Both are read-only in Unity; here the host assigns them.
        /// </summary>
        public static Vector3 acceleration { get; set; }

        public static Touch[] touches
        {
            get { return (Touch[])s_Touches.Clone(); }
        }

        public static bool GetKey(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_KeysUp.Contains(key);
        }

        public static bool GetButton(string buttonName)
        {
            // An unknown button name reads false here, while Unity throws an ArgumentException for
            // a button not set up in its Input settings.
            return s_Buttons.Contains(buttonName);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return s_ButtonsDown.Contains(buttonName);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_MouseDown.Contains(button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_MouseUp.Contains(button);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            // An axis the host never set reads 0, and a set value comes back unchanged; Unity
            // throws for an axis not set up and smooths keyboard and joystick axes over frames.
            return s_Axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static string[] GetJoystickNames()
        {
            return (string[])s_JoystickNames.Clone();
        }

        // All axes read 0 and nothing is held, pressed or released until the host sets input again.
        public static void ResetInputAxes()
        {
            s_Axes.Clear();
            s_Keys.Clear();
            s_Buttons.Clear();
            s_Mouse.Clear();
            EndFrame();
        }

        // The host's setters.
        public static void SetKey(KeyCode key, bool held)
        {
            Set(s_Keys, s_KeysDown, s_KeysUp, key, held);
        }

        public static void SetButton(string buttonName, bool held)
        {
            Set(s_Buttons, s_ButtonsDown, null, buttonName, held);
        }

        public static void SetMouseButton(int button, bool held)
        {
            Set(s_Mouse, s_MouseDown, s_MouseUp, button, held);
        }

        public static void SetAxis(string axisName, float value)
        {
            s_Axes[axisName] = value;
        }

        public static void SetTouches(params Touch[] touches)
        {
            s_Touches = touches != null ? (Touch[])touches.Clone() : new Touch[0];
        }

        public static void SetJoystickNames(params string[] names)
        {
            s_JoystickNames = names != null ? (string[])names.Clone() : new string[0];
        }

        static void Set<T>(HashSet<T> held, HashSet<T> down, HashSet<T> up, T item, bool state)
        {
            if (state && held.Add(item))
            {
                down.Add(item);
            }
            else if (!state && held.Remove(item) && up != null)
            {
                up.Add(item);
            }
        }

        // At the end of each frame.
        internal static void EndFrame()
        {
            s_KeysDown.Clear();
            s_KeysUp.Clear();
            s_ButtonsDown.Clear();
            s_MouseDown.Clear();
            s_MouseUp.Clear();
        }

        internal static void Reset()
        {
            ResetInputAxes();
            s_Touches = new Touch[0];
            s_JoystickNames = new string[0];
            mousePosition = Vector3.zero;
            acceleration = Vector3.zero;
        }
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    /// <summary>
    /// Holds only a few of Unity's key codes, with the same numbers Unity gives them.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        E = 101,
        M = 109,
        S = 115,
        T = 116,
        X = 120,
        RightArrow = 275,
        LeftArrow = 276
    }
}
