/*
 * Sets or multiplies the speed of either every clip state of an Animation or only the named clips
 * in animations. The speed comes from animationSpeed or a random draw from speedRange.
 * multiplyByCurrent switches between replacing and scaling the current speed, so repeated calls
 * compound while it is on.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Changes the speed of all the animations in the list animations, or multiplies them with the value in the animation speed. 
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Change Animations speed")]
public class ChangeAnimationsSpeedAction : BaseAction
{
	[HideInInspector]
	public Animation targetAnimation;
	
	[HideInInspector]
	public List<string> animations = new List<string>();
	
	[HideInInspector]
	public bool assignToAllAnimations;
	
	[HideInInspector]
	public float animationSpeed = 1.0f;
	
	[HideInInspector]
	public bool useRange;
	
	[HideInInspector]
	public Vector2 speedRange = Vector2.zero;

	public bool multiplyByCurrent;
	
	public void Reset()
	{
		if(GetComponent<Animation>())
		{
			targetAnimation = GetComponent<Animation>();
		}
	}

	public override void DoAction()
	{
		if (useRange)
		{
			float speed = Random.Range(speedRange.x, speedRange.y);
			ChangeAnimationsSpeedBy(speed);
		}
		else
		{
			ChangeAnimationsSpeedBy(animationSpeed);
		}
	}

	/// <summary>
	/// Uses the animationSpeed field, not the range, for the single named clip.
	/// </summary>
	public void ChangeAnimationSpeedOf(string anim)
	{
		if (multiplyByCurrent)
		{
			targetAnimation[anim].speed *= animationSpeed;
		}
		else
		{
			targetAnimation[anim].speed = animationSpeed;
		}
	}

	public void ChangeAnimationsSpeedBy(float speed)
	{
		if (assignToAllAnimations)
		{
			float speedToApply = speed;

			// With useRange on, a fresh random value is drawn here and replaces the value passed
			// in from DoAction.
			if(useRange)
			{
				speedToApply = Random.Range(speedRange.x, speedRange.y);
			}

			foreach(AnimationState animation in targetAnimation)
			{
				if (multiplyByCurrent)
				{
					animation.speed *= speedToApply;
				}
				else
				{
					animation.speed = speedToApply;
				}
			}
		}
		else
		{
			foreach(string anim in animations)
			{
				// Empty entries are skipped rather than looked up on the Animation.
				if (anim == string.Empty)
				{
					continue;
				}

				if (multiplyByCurrent)
				{
					// Example: a clip at speed 2 scaled by 0.5 ends at 1.
					targetAnimation[anim].speed *= speed;
				}
				else
				{
					targetAnimation[anim].speed = speed;
				}
			}
		}
	}
}
