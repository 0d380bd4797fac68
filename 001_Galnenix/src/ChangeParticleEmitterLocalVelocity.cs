/*
 * Sets a particle emitter's localVelocity from the stored vector on trigger. Success uses the
 * one-argument result form, and a missing emitter gives a failed result with no change.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Changes the particle emitter's velocity, in emitter's own space.
/// http://docs.unity3d.com/Documentation/ScriptReference/ParticleEmitter-localVelocity.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Local Velocity")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Local Velocity")]
public class ChangeParticleEmitterLocalVelocity : AbstractParticleEmitterEntity
{
    /// <summary>
    /// Because the velocity is local, rotating the emitter's object also turns the direction in
    /// which new particles leave.
    /// </summary>
    public Vector3 Velocity;

    protected override Galnenix.TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.localVelocity = Velocity;
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
