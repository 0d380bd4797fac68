/*
 * Supplies the read and write of an AudioSource's mute flag so that the toggle base can set, clear
 * or flip it.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Mute")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Mute")]
public class ToggleAudioSourceMute : AbstractAudioSourceEntityToggle {

    protected override bool GetCurrent(AudioSource target) {
        return target.mute;
    }

    protected override TriggerResult SetCurrent(AudioSource target, bool current) {
        // Writes the value passed in and always reports success.
        target.mute = current;
        return new TriggerResult(this, 0f, true);
    }
}
