/*
 * Performer that plays AudioClipToPlay once on the given AudioSource at VolumeScale, leaving the
 * source's assigned clip unchanged, and fails only when no source is given.
 */
using UnityEngine;
using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Play One Shot Audio")]
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Play One Shot Audio")]
public class PlayOneShotAudio : AbstractAudioSourceEntity
{
	public AudioClip AudioClipToPlay;
	
	/// <summary>
	/// Starts at full volume, the engine's default for a one-shot.
	/// </summary>
	public float VolumeScale = 1f;
	
	protected override TriggerResult Trigger (AudioSource audioSource)
	{
		if(audioSource != null)
		{
			audioSource.PlayOneShot(AudioClipToPlay, VolumeScale);
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
