/*
 * Removes the particles a target legacy ParticleEmitter currently has alive when triggered, and
 * reports failure if no emitter is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Clear Particles"), GalnenixLogicMenu("Performer/Component/Particle Emitter/Clear Particles")]
public class ClearParticles : AbstractParticleEmitterEntity
{
    protected override TriggerResult Trigger(ParticleEmitter emitter)
    {
        if (emitter)
        {
            // Only the existing particles are removed, and the emitter's settings are not changed.
            emitter.ClearParticles();
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
