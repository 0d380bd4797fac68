/*
 * Jumps the named clip to a random time between 0 and its length, for example anywhere from 0 to 2
 * s for a 2 s clip.
 */
using UnityEngine;

/// <summary>
/// Sets an animation to a random time inside its duration.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Animation to random time")]
public class SetAnimationToRandomTimeAction : BaseAction
{
	public Animation targetAnimation;
	public string animationName = "name";

	public void Reset()
	{
		// Fills the field only when it is empty, so an assigned Animation survives a reset.
		if(GetComponent<Animation>() && targetAnimation == null)
		{
			targetAnimation = GetComponent<Animation>();
		}
	}

	public override void DoAction()
	{
		SetAnimationToRandomTime();
	}

	public void SetAnimationToRandomTime()
	{
		if (targetAnimation != null)
		{
			targetAnimation[animationName].time = Random.Range(0, targetAnimation[animationName].length);
		}
	}
}
