/*
 * Applies each configured animation to a supplied Animation component through the subclass's
 * UseAnimation, and merges every per-animation result into one successful zero-delay result.
 */
using Galnenix;
using UnityEngine;

public abstract class AbstractTriggerableAnimation : AbstractAnimationEntity
{
    public PlayableAnimation[] AnimationsToUse = new PlayableAnimation[1];

    protected override TriggerResult Trigger(Animation animationComponent)
    {
        if (animationComponent != null)
        {
            TriggerResult triggerResult = new TriggerResult(this, 0f, true);

            foreach (PlayableAnimation animationToUse in AnimationsToUse)
            {
                triggerResult.AddResult(UseAnimation(animationComponent, animationToUse));
            }

            return triggerResult;
        }
        // Without an Animation component nothing plays and the result is a failure.
        return new TriggerResult(this, 0f, false);
    }
    
    public abstract TriggerResult UseAnimation(Animation animation, PlayableAnimation animationToUse);
}
