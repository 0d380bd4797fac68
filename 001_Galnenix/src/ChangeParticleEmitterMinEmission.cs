/*
 * Writes the stored per-second minimum into a particle emitter's minEmission on trigger. A missing
 * emitter gives a failed result.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Changes the minimum amount of particles emitted in a second.
/// http://docs.unity3d.com/Documentation/ScriptReference/ParticleEmitter-minEmission.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Min Emission")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Min Emission")]
public class ChangeParticleEmitterMinEmission : AbstractParticleEmitterEntity
{
    /// <summary>
    /// Only the lower bound of the emission range changes, and maxEmission keeps its current value.
    /// For example, setting 10 while maxEmission is 5 leaves the minimum above the maximum.
    /// </summary>
    public float MinEmission;

    protected override Galnenix.TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.minEmission = MinEmission;
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
