/*
 * A condition that checks the number of levels in the build through the base class's CheckInteger;
 * SetConditionState does nothing.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Level Count"), GalnenixLogicMenu("Condition/Application/Level Count")]
public class LevelCount : AbstractIntCondition
{
    protected override bool IsConditionSatisfied()
    {
        return CheckInteger(Application.levelCount);
    }

    protected override void SetConditionState(bool isConditionMet) { }
}
