/*
 * Fires the event with the level index when Unity reports loading the level whose index equals
 * LevelToCheckFor, and ignores other loads.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Event/Application/Level Index Was Loaded"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Application/Level Index Was Loaded")]
public class OnLevelIndexWasLoadedEvent : BaseEvent
{
    public int LevelToCheckFor = 0;

    public void OnLevelWasLoaded(int level)
    {
        if (LevelToCheckFor == level)
        {
            ActivateEvent(level);
        }
    }
}
