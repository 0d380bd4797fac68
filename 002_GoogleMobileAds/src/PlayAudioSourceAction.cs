/*
 * Starts playing the assigned AudioSource; an empty field is skipped.
 */
using UnityEngine;

/// <summary>
/// Plays an audio source.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Audio/Play AudioSource")]
public class PlayAudioSourceAction : BaseAction
{
	public AudioSource source;

	public override void DoAction()
	{
		DoPlayASAction();
	}

	public void DoPlayASAction()
	{
		if (source != null)
		{
			source.Play();
		}
	}
}
