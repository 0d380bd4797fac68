/*
 * Writes WarningText to the console as a warning when triggered; Context, if set, is the object
 * the console highlights when the message is selected.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Logging/Log Warning"), GalnenixLogicMenu("Performer/Logging/Log Warning")]
public class LogWarning : Performer
{
    public string WarningText;
    public UnityEngine.Object Context;

    protected override TriggerResult OnActivatedByTrigger(object value)
    {
        Debug.LogWarning(WarningText, Context);
        return new TriggerResult(this, 0.0f, true);
    }
}
