using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the maximum emission of an attached or targeted particle emitter(See the documentation for the ParticleEmitter component on <see href="http://docs.unity3d.com/Documentation/Components/class-ParticleEmitter.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Change Particle Emitter Max Emission")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Change Particle Emitter Max Emission")]
public class ChangeParticleEmitterMaxEmission : AbstractParticleEmitterEntity
{
    public float MaxEmission = 0.0f;

    /// <summary>
    /// A missing emitter fails and leaves the emission unchanged.
    /// </summary>
    protected override TriggerResult Trigger(ParticleEmitter particleEmitter)
    {
        if (particleEmitter)
        {
            // The value is set as given, with no check against minimum emission.
            particleEmitter.maxEmission = MaxEmission;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
