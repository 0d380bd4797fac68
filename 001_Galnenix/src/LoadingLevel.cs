/*
 * A condition that holds while Unity reports a level is being loaded; its state setter is empty,
 * so it only reads.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Loading Level")]
[GalnenixLogicMenu("Condition/Application/Loading Level")]
public class LoadingLevel : AbstractCondition
{
    protected override bool IsConditionSatisfied()
    {
        return Application.isLoadingLevel;
    }

    protected override void SetConditionState(bool isConditionMet)
    {
        
    }
}
