/*
 * Starts playback on a target AudioSource when triggered, passing Delay to the Play overload that
 * takes a delay, and fails when no source is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Play Audio Source"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Play Audio Source")]
public class PlayAudioSource : AbstractAudioSourceEntity
{
    public ulong Delay = 0;

    protected override TriggerResult Trigger(AudioSource audioSource)
    {
        if (audioSource != null)
        {
            audioSource.Play(Delay);
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
