using System.Linq;

namespace Galnenix
{
    /// <summary>
    /// Reads the engine's input by name. A null or empty list of names is never pressed.
    /// </summary>
    public static class Input
    {
        public static float Axis(string axisName)
        {
            return UnityEngine.Input.GetAxis(axisName);
        }

        /// <summary>
        /// True on the frame any listed button went down.
        /// </summary>
        public static bool ButtonDown(string[] buttonNames)
        {
            return buttonNames != null && buttonNames.Any(UnityEngine.Input.GetButtonDown);
        }

        /// <summary>
        /// True while any listed button is held.
        /// </summary>
        public static bool ButtonHeld(string[] buttonNames)
        {
            return buttonNames != null && buttonNames.Any(UnityEngine.Input.GetButton);
        }

        /// <summary>
        /// True while any listed joystick name is among the connected joysticks.
        /// </summary>
        public static bool IsJoystickConnected(string[] joystickNames)
        {
            string[] connected = UnityEngine.Input.GetJoystickNames();
            return joystickNames != null && connected != null && joystickNames.Any(connected.Contains);
        }

        /// <summary>
        /// Sets every axis back to zero until input moves it again.
        /// </summary>
        public static void Reset()
        {
            UnityEngine.Input.ResetInputAxes();
        }
    }
}
