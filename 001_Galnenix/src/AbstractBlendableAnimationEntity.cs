/*
 * Applies each entry of AnimationsToUse to one Animation component and merges every result from
 * UseAnimation into a single result that starts out successful. A missing component gives one
 * failed result, and the array is never visited.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// An abstract animation entity that can apply multiple blendable animations at once.
/// </summary>
public abstract class AbstractBlendableAnimationEntity : AbstractAnimationEntity
{
    /// <summary>
    /// A fresh instance holds one default-valued slot, so UseAnimation runs once even before the
    /// array is edited.
    /// </summary>
    public BlendableAnimation[] AnimationsToUse = new BlendableAnimation[1];

    public abstract Galnenix.TriggerResult UseAnimation(Animation animation, BlendableAnimation animationToUse);

    protected override Galnenix.TriggerResult Trigger(Animation animationComponent)
    {
        if (animationComponent)
        {
            var result = new Galnenix.TriggerResult(this, 0, true);
            foreach (BlendableAnimation animation in AnimationsToUse)
            {
                result.AddResult(UseAnimation(animationComponent, animation));
            }
            return result;
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
