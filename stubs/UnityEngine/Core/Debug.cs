// Stand-in for the engine's Debug: writes to the console and keeps the recent messages for the host or a test to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Debug
    {
        const int Kept = 1000;

        // The recent messages, oldest first, each as "Log: text", "Warning: text", "Error: text" or "Exception: text".
        public static readonly List<string> Messages = new List<string>();

        // Whether messages are also written to Console.Out (on by default).
        public static bool WriteToConsole = true;

        public static void Log(object message)
        {
            Write("Log", message, null);
        }

        public static void Log(object message, Object context)
        {
            Write("Log", message, context);
        }

        public static void LogWarning(object message)
        {
            Write("Warning", message, null);
        }

        public static void LogWarning(object message, Object context)
        {
            Write("Warning", message, context);
        }

        public static void LogError(object message)
        {
            Write("Error", message, null);
        }

        public static void LogError(object message, Object context)
        {
            Write("Error", message, context);
        }

        public static void LogException(Exception exception, Object context)
        {
            Write("Exception", exception, context);
        }

        static void Write(string kind, object message, Object context)
        {
            string line = kind + ": " + (message == null ? "Null" : message.ToString());
            lock (Messages)
            {
                Messages.Add(line);
                if (Messages.Count > Kept)
                {
                    Messages.RemoveAt(0);
                }
            }
            if (WriteToConsole)
            {
                Console.Out.WriteLine(line);
            }
        }

        internal static void Reset()
        {
            lock (Messages)
            {
                Messages.Clear();
            }
        }
    }
}
