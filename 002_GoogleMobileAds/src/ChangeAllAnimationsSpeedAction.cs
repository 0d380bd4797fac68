/*
 * Sets one speed on every clip state of an Animation: the fixed animationSpeed, or with useRange a
 * random value between speedRange.x and speedRange.y drawn once per call and shared by all states.
 */
using UnityEngine;

/// <summary>
/// Changes the speed of all the animations in the Animation Component States.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Animation/Change all animation speeds")]
public class ChangeAllAnimationsSpeedAction : BaseAction
{
	public Animation targetAnimation;
	public float animationSpeed = 1.0f;
	public bool useRange = false;
	public Vector2 speedRange = Vector2.zero;
	
	/// <summary>
	/// Runs when the component is added or reset in the editor and picks up an Animation on the
	/// same GameObject.
	/// </summary>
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
			ChangeAllAnimationsSpeed(speed);
		}
		else
		{
			ChangeAllAnimationsSpeed(animationSpeed);
		}
	}

	public void ChangeAllAnimationsSpeed(float speed)
	{
		foreach(AnimationState animation in targetAnimation)
		{
			animation.speed = speed;
		}
	}
}
