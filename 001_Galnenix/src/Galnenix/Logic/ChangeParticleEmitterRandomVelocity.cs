/*
 * Sets rndVelocity on each particle emitter handed over to the Velocity vector, and reports
 * failure in zero time when the emitter is null or destroyed.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Random Velocity"), GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Random Velocity")]
	public class ChangeParticleEmitterRandomVelocity : AbstractParticleEmitterEntity
	{
		public Vector3 Velocity;

		protected override TriggerResult Trigger(ParticleEmitter particleEmitter)
		{
			if (particleEmitter)
			{
				particleEmitter.rndVelocity = this.Velocity;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
