/*
 * Plays one named clip on an Animation in the way chosen by animationForm, optionally stopping
 * first; an empty name or missing Animation does nothing.
 */
using UnityEngine;

/// <summary>
/// Convenience action for playing Animation component clips.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Play Animation")]
public class PlayAnimationAction : BaseAction
{
	public enum EAnimationType
	{
		play,
		playQueued,
		crossFade,
		crossFadeQueued
	}

	public Animation targetAnim;
	public PlayAnimationAction.EAnimationType animationForm;
	public string animToPlay = string.Empty;
	public bool stopFirst;

	public override void DoAction()
	{
		DoPlayAnimationAction(animToPlay);
	}

	public void DoPlayAnimationAction(string anim)
	{
		if (anim != string.Empty && targetAnim != null)
		{
			if (stopFirst)
			{
				// Stop halts every clip on the component, not only anim.
				targetAnim.Stop();
			}

			switch (animationForm)
			{
				case EAnimationType.play:
					targetAnim.Play(anim);
					break;
				case EAnimationType.playQueued:
					// The queued forms wait for the clips already playing to finish before
					// starting anim.
					targetAnim.PlayQueued(anim);
					break;
				case EAnimationType.crossFade:
					targetAnim.CrossFade(anim);
					break;
				case EAnimationType.crossFadeQueued:
					targetAnim.CrossFadeQueued(anim);
					break;
			}
		}
	}
}
