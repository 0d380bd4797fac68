/*
 * Sets the random angular velocity of a legacy ParticleEmitter from an inspector value when
 * triggered, and fails when no emitter is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Random Angular Velocity"), GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Random Angular Velocity")]
public class ChangeParticleEmitterRandomAngularVelocity : AbstractParticleEmitterEntity
{
    /// <summary>
    /// This value is written to the emitter as it is, with no range check.
    /// </summary>
    public float AngularVelocity = 0.0f;

    protected override TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.rndAngularVelocity = AngularVelocity;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
