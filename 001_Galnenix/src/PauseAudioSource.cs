/*
 * Pauses a given AudioSource, reporting failure when none is supplied.
 */
using UnityEngine;

/// <summary>
/// Pauses an AudioSource
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Pause Audio Source")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Behaviour/Audio Source/Pause Audio Source")]
public class PauseAudioSource : AbstractAudioSourceEntity
{
    protected override Galnenix.TriggerResult Trigger(AudioSource source)
    {
        if (source)
        {
            // Pausing keeps the playback position, so a later UnPause resumes from the same point
            // instead of the start.
            source.Pause();

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
