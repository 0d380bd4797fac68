/*
 * Sets an AudioSource's volume to a fixed Inspector value when triggered.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Volume")]
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Volume")]
public class ChangeAudioSourceVolume : AbstractAudioSourceEntity {
    /// <summary>
    /// Defaults to 0, so an unedited component brings the source's volume to zero.
    /// </summary>
    [SerializeField]
    private float volume = 0f;

	protected override TriggerResult Trigger(AudioSource audioSource) {
		// A null source fails and changes nothing.
		if (audioSource != null) {
			audioSource.volume = volume;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
