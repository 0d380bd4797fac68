/*
 * Gives the toggle base class read and write access to an audio source's playOnAwake flag; the
 * setter writes whatever value it receives and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Play On Awake")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Play On Awake")]
    public class ToggleAudioSourcePlayOnAwake : AbstractAudioSourceEntityToggle
    {
        protected override bool GetCurrent(AudioSource target)
        {
            return target.playOnAwake;
        }

        /// <summary>
        /// The new value only matters the next time the source awakes, not for a clip that is
        /// already playing.
        /// </summary>
        protected override TriggerResult SetCurrent(AudioSource target, bool current)
        {
            target.playOnAwake = current;
            return new TriggerResult(this, 0f, true);
        }
    }
