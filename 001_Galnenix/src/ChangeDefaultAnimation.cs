/*
 * Performer that makes AnimationClip the Animation component's default clip, succeeding only when
 * both the component and the clip exist.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Animation/Variables/Change Default Animation")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Variables/Change Default Animation")]
public class ChangeDefaultAnimation : AbstractAnimationEntity
{
	public AnimationClip AnimationClip;
	
	protected override TriggerResult Trigger (Animation animationComponent)
	{
		// An unassigned clip fails here rather than clearing the current default.
		if(animationComponent != null && AnimationClip)
		{
			animationComponent.clip = AnimationClip;
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
