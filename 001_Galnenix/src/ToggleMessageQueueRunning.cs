/*
 * Gives the AbstractEntityToggle base read and write access to Network.isMessageQueueRunning,
 * which pauses or resumes the processing of incoming network messages; each write reports success.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Network/Variables/Toggle Message Queue Running"), GalnenixLogicMenu("Performer/Network/Variables/Toggle Message Queue Running")]
public class ToggleMessageQueueRunning : AbstractEntityToggle
{
    protected override bool GetCurrent()
    {
        return Network.isMessageQueueRunning;
    }

    protected override TriggerResult SetCurrent(bool current)
    {
        Network.isMessageQueueRunning = current;
        return new TriggerResult(this, 0.0f, true);
    }
}
