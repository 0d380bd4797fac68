/*
 * After the base delay, plays a named clip on either a standard Animation or a RealTimeAnimation,
 * depending on which reference Setup filled.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Play Animation")]
public class PlayAnimationOneShot : OneShotBase
{
	public RealTimeAnimation realTimeAnim;
	public Animation anim;
	public string toplay = string.Empty;
	
	public PlayAnimationOneShot() : base()
	{
	}
	
	public void Setup(Animation p_anim, string p_toplay, float p_shootTime)
	{
		anim = p_anim;
		toplay = p_toplay;
		shootAfter = p_shootTime;
	}
	
	public void Setup(RealTimeAnimation p_anim, string p_toplay, float p_shootTime)
	{
		realTimeAnim = p_anim;
		toplay = p_toplay;
		shootAfter = p_shootTime;
	}
	
	override public void Do()
	{
		// The Animation reference wins when both are set. An empty clip name, or two null
		// references, makes Do do nothing.
		if(anim != null && toplay != string.Empty)
		{
			anim.Play(toplay);
		}
		else if(realTimeAnim != null && toplay != string.Empty)
		{
			realTimeAnim.Play(toplay);
		}
	}
}
