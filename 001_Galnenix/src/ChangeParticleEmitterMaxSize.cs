/*
 * Sets the maximum particle size of a targeted legacy ParticleEmitter to the configured value.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Max Size")]
[GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Max Size")]
public class ChangeParticleEmitterMaxSize : AbstractParticleEmitterEntity
{
    public float MaxSize;

    protected override TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            particleEmitter.maxSize = MaxSize;
            return new TriggerResult(this, 0f, true);
        }
        // A missing or destroyed emitter fails Unity's implicit bool check and yields a failed
        // result.
        return new TriggerResult(this, 0f, false);
    }
}
