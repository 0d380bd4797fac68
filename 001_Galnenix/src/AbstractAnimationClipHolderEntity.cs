using Galnenix;
using UnityEngine;

/// <summary>
/// Base for animation performers that apply every listed clip holder to each target Animation.
/// </summary>
public abstract class AbstractAnimationClipHolderEntity : AbstractAnimationEntity
{
	/// <summary>
	/// Every entry is used against the same Animation component, and each entry's result is
	/// merged into the returned result.
	/// </summary>
	public AnimationClipHolder[] AnimationClipsToUse = new AnimationClipHolder[1];

	public abstract TriggerResult UseAnimation(Animation animation, AnimationClipHolder clip);

	/// <summary>
	/// Starts as a success with no duration; a null holder adds a failure, since the holder supplies
	/// every setting.
	/// </summary>
	protected override TriggerResult Trigger(Animation animationComponent)
	{
		if (animationComponent != null)
		{
			TriggerResult triggerResult = new TriggerResult(this, 0f, true);
			foreach (AnimationClipHolder clip in AnimationClipsToUse)
			{
				triggerResult.AddResult(clip != null ? UseAnimation(animationComponent, clip) : new TriggerResult(this, 0f, false));
			}
			return triggerResult;
		}
		return new TriggerResult(this, 0f, false);
	}
}
