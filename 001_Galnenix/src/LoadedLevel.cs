/*
 * A condition that compares the currently loaded level index against the configured integer check;
 * setting its state does nothing.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Loaded Level")]
[GalnenixLogicMenu("Condition/Application/Loaded Level")]
public class LoadedLevel : AbstractIntCondition
{
    protected override bool IsConditionSatisfied()
    {
        return CheckInteger(Application.loadedLevel);
    }

    protected override void SetConditionState(bool isConditionMet)
    {
        
    }
}
