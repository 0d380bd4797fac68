using UnityEngine;

namespace Galnenix.Logging
{
    /// <summary>
    /// Console and command output, written through the engine's log.
    /// </summary>
    public static class Logger
    {
        public static void LogSuccess(string message, object context)
        {
            Debug.Log(message, context as Object);
        }
    }
}
