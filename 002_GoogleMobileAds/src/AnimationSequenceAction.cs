/*
 * Plays the named clips on one Animation one after another. With no break the whole list goes to
 * the Animation queue; otherwise the first clip plays and timed PlayNext calls step through the
 * list, with id as the shared position.
 */
using UnityEngine;

/// <summary>
/// Animation sequence action.
/// <para>Animates a series of animations after eachother.</para>
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Play Animations in sequence")]
public class AnimationSequenceAction : BaseAction
{
	public Animation targetAnim;
	public string[] animsToPlay;
	public float breakBetweenAnimations;

	int id = 0;

	public override void DoAction ()
	{
		PlayQueuedAnimations();
	}

	public void PlayQueuedAnimations()
	{
		if (targetAnim != null && animsToPlay.Length > 0)
		{
			if (Mathf.Approximately(breakBetweenAnimations, 0)) 
			{
				bool playedFirst = false;

				foreach (string anim in animsToPlay)
				{
					if (!playedFirst)
					{
						targetAnim.Play(anim);
					}
					else
					{
						// CompleteOthers holds each clip until the clips before it have finished.
						targetAnim.PlayQueued(anim, QueueMode.CompleteOthers);
					}

					playedFirst = true;
				}
			}
			else
			{
				id = 0;
				targetAnim.Play(animsToPlay[0]);

				if (this.IsInvoking())
				{
					// CancelInvoke drops any older PlayNext chain on this component before a new
					// one is scheduled.
					this.CancelInvoke();
				}

				// Example: a 1.5 s clip with a 0.5 s break calls PlayNext at 2.0 s.
				this.Invoke("PlayNext", targetAnim[animsToPlay[0]].length + breakBetweenAnimations);
			}
		}
	}

	public void PlayNext()
	{
		id++;

		if (animsToPlay.Length > id)
		{	
			targetAnim.Play(animsToPlay[id]);
			this.Invoke("PlayNext", targetAnim[animsToPlay[id]].length + breakBetweenAnimations);
		}
	}
}
