/*
 * Assigns WorldVelocity to the worldVelocity of every particle emitter passed in; a live emitter
 * succeeds and a null or destroyed one fails, always in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter World Velocity"), GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Change Particle Emitter World Velocity")]
	public class ChangeParticleEmitterWorldVelocity : AbstractParticleEmitterEntity
	{
		public Vector3 WorldVelocity;

		protected override TriggerResult Trigger(ParticleEmitter particleEmitter)
		{
			if (particleEmitter)
			{
				particleEmitter.worldVelocity = this.WorldVelocity;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
