/*
 * Sets how much of a legacy ParticleEmitter's own velocity its particles take on, from the
 * EmitterVelocityScale field; a missing emitter reports failure.
 */
using UnityEngine;

/// <summary>
/// Changes the velocity scale for a Particle Emitter.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Velocity Scale")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Velocity Scale")]
public class ChangeParticleEmitterVelocityScale : AbstractParticleEmitterEntity
{
    public float EmitterVelocityScale;

    protected override Galnenix.TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            // For example 0.5 gives new particles half the emitter's speed, and 0 gives them none
            // of it.
            particleEmitter.emitterVelocityScale = EmitterVelocityScale;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
