/*
 * Advances a particle emitter's simulation by a stored amount of time in one step when triggered.
 * With no emitter it reports failure.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Performs a particle simulation step. 
/// http://docs.unity3d.com/Documentation/ScriptReference/ParticleEmitter.Simulate.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Simulate Particles")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Simulate Particles")]
public class SimulateParticles : AbstractParticleEmitterEntity
{
    /// <summary>
    /// Seconds advanced per trigger. For example, 0.5 moves the particles half a second forward at
    /// once.
    /// </summary>
    public float Time;

    protected override Galnenix.TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.Simulate(Time);
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
