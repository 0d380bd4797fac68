/*
 * Emits one particle from the target legacy ParticleEmitter with every property of the serialized
 * particle, and fails only when the emitter is null or destroyed.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Particle Emitter/Emit Particles")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Emit Particles")]
    public class EmitParticles : AbstractParticleEmitterEntity
    {
        public Galnenix.Particle Particle;

		protected override TriggerResult Trigger(ParticleEmitter emitter)
		{
			if(emitter) 
			{
				Emit(emitter, Particle);
				return new TriggerResult(this, 0f, true);
			}
			
			return new TriggerResult(this, 0f, false);
		}

        private void Emit(ParticleEmitter emitter, Galnenix.Particle particle)
		{
			// Arguments follow the emitter's order: position, velocity, size, energy, color,
			// rotation, then angular velocity; energy is the particle's lifetime in seconds.
			emitter.Emit(particle.Position,
			             particle.Velocity,
			             particle.Size,
			             particle.Energy,
			             particle.Color,
			             particle.Rotation,
			             particle.AngularVelocity);
		}
	}
