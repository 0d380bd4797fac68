/*
 * A condition that holds only when the game runs in the web player; SetConditionState is empty, so
 * nothing here reacts to the result.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Is Web Player"), GalnenixLogicMenu("Condition/Application/Is Web Player")]
public class IsWebPlayer : AbstractCondition
{
    protected override bool IsConditionSatisfied()
    {
        return Application.isWebPlayer;
    }

    protected override void SetConditionState(bool isConditionMet) { }
}
