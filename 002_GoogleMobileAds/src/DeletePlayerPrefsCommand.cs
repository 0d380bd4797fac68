/*
 * A console command, answering to either of two names, that wipes all PlayerPrefs, including any
 * scene StateManager would load at startup, and then logs success.
 */
using Galnenix;
using Galnenix.Logging;

using UnityEngine;



public class DeletePlayerPrefsCommand : ConsoleCommand
{
    public override string[] GetCommands()
    {
        return new string[] { "DeletePlayerPrefs", "DeletePrefs" };
    }

    public override string GetDescription()
    {
        return "Deletes the player preferences";
    }

    public override void OnCommand(ConsoleContext context)
    {
        PlayerPrefs.DeleteAll();

        Logger.LogSuccess("Successfully deleted the player preferences.", null);
    }
}
