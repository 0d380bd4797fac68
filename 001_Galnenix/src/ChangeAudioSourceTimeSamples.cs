/*
 * Performer that, when triggered, moves an AudioSource's playback position to the serialized
 * sample index and reports success, or reports failure when no AudioSource is given.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Time Samples")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Time Samples")]
public class ChangeAudioSourceTimeSamples : AbstractAudioSourceEntity
{
	/// <summary>
	/// Counted in samples, not seconds; 0 rewinds to the start of the clip.
	/// </summary>
	[SerializeField] private int timeSamples = 0;
	
	protected override TriggerResult Trigger (AudioSource audioSource)
	{
		if(audioSource != null)
		{
			audioSource.timeSamples = timeSamples;
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
