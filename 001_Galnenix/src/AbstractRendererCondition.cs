using System;
using UnityEngine;

/// <summary>
/// An abstract base class for condition logic components(See the documentation for the Renderer component on <see href="http://docs.unity3d.com/Documentation/Components/class-Renderer.html">Unity</see> for more information).
/// </summary>
public abstract class AbstractRendererCondition : AbstractCondition
{
    /// <summary>
    /// The renderers to check.
    /// </summary>
    public Renderer[] RenderersToCheck;
    protected abstract Boolean Check(Renderer rendererToCheck);
    protected abstract void SetState(Renderer rendererToAffect, Boolean isConditionMet);

    /// <summary>
    /// All renderers must pass; an empty array gives true since result starts true.
    /// </summary>
    protected override bool IsConditionSatisfied()
    {
        Boolean result = true;
        foreach (Renderer renderer in RenderersToCheck)
        {
            // Every renderer is checked with no early exit, so Check runs on each entry.
            result &= Check(renderer);
        }
        return result;
    }

    /// <summary>
    /// Applies the same state to every listed renderer.
    /// </summary>
    protected override void SetConditionState(bool isConditionMet)
    {
        foreach (Renderer renderer in RenderersToCheck)
        {
            SetState(renderer, isConditionMet);
        }
    }
}
