/*
 * Exposes the loop flag of an AudioSource to the toggle base class, which reads it through
 * GetCurrent and writes it through SetCurrent.
 */
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Toggles the loop of the selected audio sources.
    /// </summary>
    [GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Loop")]
    [AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Toggle Audio Source Loop")]
    public class ToggleAudioSourceLoop : AbstractAudioSourceEntityToggle
    {
		protected override bool GetCurrent(AudioSource target)
		{
			return target.loop;
		}

        protected override TriggerResult SetCurrent(AudioSource target, bool current)
		{
			// Every write reports success with zero time, so this override never signals a
			// failure.
			target.loop = current;
			return new TriggerResult(this, 0.0f, true);
		}
	}
}
