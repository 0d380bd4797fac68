/*
 * Flips or sets a boolean property of particle emitters: Trigger reads the current value through
 * GetCurrent, ToggleUtility derives the new value from the Toggle mode, and SetCurrent writes it
 * back and reports the result.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractParticleEmitterEntityToggle : AbstractParticleEmitterEntity
	{
		// Public
		public ToggleType Toggle = ToggleType.Toggle;

		protected abstract bool GetCurrent(ParticleEmitter target);
		protected abstract TriggerResult SetCurrent(ParticleEmitter target, bool current);

		protected override TriggerResult Trigger(ParticleEmitter componentToToggle)
		{
			if (componentToToggle != null)
			{
				return ToggleEntity(componentToToggle);
			}
			return new TriggerResult(this, 0f, false);
		}

		protected TriggerResult ToggleEntity(ParticleEmitter target)
		{
			bool current = GetCurrent(target);
			bool toggle = ToggleUtility.GetToggle(Toggle, current);
			return SetCurrent(target, toggle);
		}
	}
}
