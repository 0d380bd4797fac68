/*
 * A condition that holds when the checked renderer was combined into a static batch. SetState does
 * nothing, so meeting or missing the condition changes nothing on the renderer.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Condition/Render/Is Part Of Static Batch Condition")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Render/Cast Shadows Condition")]
public class IsPartOfStaticBatchCondition : AbstractRendererCondition
{
    protected override bool Check(Renderer rendererToCheck)
    {
        return rendererToCheck.isPartOfStaticBatch;
    }

    protected override void SetState(Renderer rendererToAffect, bool isConditionMet)
    {
        
    }
}
