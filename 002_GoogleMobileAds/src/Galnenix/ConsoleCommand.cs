using System;
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// A console command is a component: a typed line runs OnCommand on every live command that
    /// lists the line's first word among GetCommands, matched with the case the command declares.
    /// </summary>
    public abstract class ConsoleCommand : MonoBehaviour
    {
        public abstract string[] GetCommands();

        public abstract string GetDescription();

        public abstract void OnCommand(ConsoleContext context);

        /// <summary>
        /// Runs a typed line on the live commands that answer to its first word and returns how
        /// many ran; 0 means no command knows the word.
        /// </summary>
        public static int Run(string line)
        {
            if (line == null || line.Trim() == string.Empty)
            {
                return 0;
            }

            string word = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[0];
            ConsoleContext context = new ConsoleContext(line);
            int ran = 0;

            foreach (UnityEngine.Object found in FindObjectsOfType(typeof(ConsoleCommand)))
            {
                ConsoleCommand command = (ConsoleCommand)found;
                if (Array.IndexOf(command.GetCommands(), word) != -1)
                {
                    command.OnCommand(context);
                    ran++;
                }
            }

            if (ran == 0)
            {
                Debug.LogWarning("Unknown console command: " + word);
            }
            return ran;
        }
    }
}
