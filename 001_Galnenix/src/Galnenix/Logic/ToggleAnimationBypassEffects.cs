/*
 * Toggles AudioSource.bypassEffects through the base audio toggle: GetCurrent reads the flag, and
 * SetCurrent writes the new value and always reports success in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Toggle Animation Bypass Effects"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Toggle Animation Bypass Effects")]
	public class ToggleAnimationBypassEffects : AbstractAudioSourceEntityToggle 
	{
		protected override bool GetCurrent(AudioSource target)
		{
			return target.bypassEffects;
		}

		protected override TriggerResult SetCurrent(AudioSource target, bool current)
		{
			target.bypassEffects = current;
			return new TriggerResult(this, 0f, true);
		}
	}
}
