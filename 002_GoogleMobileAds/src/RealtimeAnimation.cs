/*
 * Drives a legacy Animation clip by hand. Play starts it at speed 0, and Update then advances its
 * time by TimeKeeper.deltaTime.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Animation/Play by Animation")]
public class RealTimeAnimation : MonoBehaviour 
{
	public Animation target;

	string animPlaying = string.Empty;

	public bool playAutomatically = true;
	public string automaticAnimation = "anim_";

	public float ignoreDeltaGreaterThan = 0.4f;

	public void Start()
	{
		if(playAutomatically)
		{
			Play(automaticAnimation);
		}
	}

	public void Play(string anim)
	{
		animPlaying = anim;
		target.Play(anim);
		// Speed 0 stops Unity from advancing the clip itself, so only Update moves it.
		target[anim].speed = 0.0f;
	}
	public void Stop()
	{
		target.Stop ();
	}
	public void Stop(string a)
	{
		target.Stop(a);
	}
	void Update()
	{
		if(target.isPlaying)
		{
			float d = TimeKeeper.deltaTime;
			// Frames with a larger delta are skipped entirely. With the default 0.4, a 0.5 s hitch
			// leaves the clip where it was.
			if(d > ignoreDeltaGreaterThan)
				return;
			target[animPlaying].time += d;
		}
	}
}
