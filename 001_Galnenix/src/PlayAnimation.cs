/*
 * Performer that plays an animation described by a PlayableAnimation holder and returns a result
 * carrying the clip length.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Animation/Play Animation")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Play Animation")]
public class PlayAnimation : AbstractTriggerableAnimation
{	
	public override TriggerResult UseAnimation (Animation animationToPlayOn, PlayableAnimation animationToUse)
	{
		return PlayAnimationHolder(animationToPlayOn, animationToUse);
	}
	
	private TriggerResult PlayAnimationHolder(Animation animationToPlayOn, PlayableAnimation holder)
	{
		// With a name, the named clip plays and its length is reported, or 0 when the component
		// has no clip by that name.
		if(!holder.Name.IsNullOrEmpty())
		{
			AnimationClip clip = animationToPlayOn.GetClip(holder.Name);
			return new TriggerResult(this, clip != null ? clip.length : 0, animationToPlayOn.Play(holder.Name, holder.Mode));
		}

		// Without a name, the default clip plays, the reported length is 0, and Play's return
		// value is passed along.
		return new TriggerResult(this, 0, animationToPlayOn.Play(holder.Mode));
	}
}
