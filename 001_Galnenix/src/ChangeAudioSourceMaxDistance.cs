/*
 * Sets an AudioSource's max distance to a value chosen in the Inspector.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Max Distance")]
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Max Distance")]
public class ChangeAudioSourceMaxDistance : AbstractAudioSourceEntity {
    /// <summary>
    /// It is private but serialized, so it is edited in the Inspector; the default 0 is written
    /// as-is unless changed.
    /// </summary>
    [SerializeField]
    private float maxDistance = 0f;

	protected override TriggerResult Trigger(AudioSource audioSource) {
		if (audioSource != null) {
			audioSource.maxDistance = maxDistance;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
