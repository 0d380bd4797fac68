/*
 * Blends a named clip on an Animation component. The Blend overload is picked by which settings
 * are non-negative: an empty name fails, a negative TargetWeight passes only the name, a negative
 * FadeLength adds the weight, and otherwise all three settings are passed. Every outcome reports
 * zero time to execute.
 */
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Blends between animation at a target time.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Blend Animation")]
	[GalnenixLogicMenu("Performer/Behaviour/Animation/Blend Animation")]
	public class BlendAnimation : AbstractBlendableAnimationEntity
	{
		public override TriggerResult UseAnimation(Animation animation, BlendableAnimation blend) 
		{
			if (blend.AnimationName.Length > 0)
			{
				return BlendAnimationToUse(animation, blend);
			}

			return new TriggerResult(animation, 0.0f, false);
		}

		private static TriggerResult BlendAnimationToUse(Animation animation, BlendableAnimation blend)
		{
            // A negative weight counts as unset, so FadeLength is not looked at; for example,
            // TargetWeight -1 with FadeLength 0.3 still calls Blend with the name alone.
            if (blend.TargetWeight >= 0.0f)
			{
                return BlendAnimationWithWeight(animation, blend);
			}

            animation.Blend(blend.AnimationName);
			return new TriggerResult(animation, 0.0f, true);
		}

        private static TriggerResult BlendAnimationWithWeight(Animation animation, BlendableAnimation blend)
		{
            // TargetWeight 0.5 with FadeLength -1 calls Blend(name, 0.5), while a FadeLength of
            // exactly 0 already counts as set.
            if (blend.FadeLength >= 0.0f)
			{
                return BlendAnimationWithAllSettings(animation, blend);
			}

            animation.Blend(blend.AnimationName, blend.TargetWeight);
			return new TriggerResult(animation, 0.0f, true);
		}

        private static TriggerResult BlendAnimationWithAllSettings(Animation animation, BlendableAnimation blend)
		{
            animation.Blend(blend.AnimationName, blend.TargetWeight, blend.FadeLength);
			return new TriggerResult(animation, 0.0f, true);
		}
	}
}
