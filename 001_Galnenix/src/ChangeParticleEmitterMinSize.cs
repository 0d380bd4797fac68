/*
 * Writes the stored value into a particle emitter's minSize on trigger. A missing emitter gives a
 * failed result and no change.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Changes minimum random particle size in world units.
/// http://docs.unity3d.com/Documentation/ScriptReference/ParticleEmitter-minSize.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Min Size")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Min Size")]
public class ChangeParticleEmitterMinSize : AbstractParticleEmitterEntity
{
    /// <summary>
    /// Only the lower bound changes, and maxSize keeps its current value. For example, setting 2
    /// while maxSize is 1 puts the minimum above the maximum.
    /// </summary>
    public float MinSize;

    protected override Galnenix.TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.minSize = MinSize;
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
