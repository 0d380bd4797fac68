/*
 * Swaps the clip on a target AudioSource for a clip set in the inspector when triggered, without
 * starting playback.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Clip"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Clip")]
public class ChangeAudioSourceClip : AbstractAudioSourceEntity
{
    [SerializeField]
    private AudioClip audioClip = null;

    protected override TriggerResult Trigger(AudioSource audioSource)
    {
        // Both must be present; a missing source or an unset clip leaves the source untouched and
        // reports failure.
        if (audioSource != null && audioClip != null)
        {
            audioSource.clip = audioClip;

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
