using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will toggle the use world space state of an attached or targeted particle emitter(See the documentation for the ParticleEmitter component on <see href="http://docs.unity3d.com/Documentation/Components/class-ParticleEmitter.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Use World Space")]
[GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Use World Space")]
public class ToggleParticleEmitterUseWorldSpace : AbstractParticleEmitterEntityToggle
{
    /// <summary>
    /// Gives the current flag to the base toggle, which works out the new value.
    /// </summary>
    protected override bool GetCurrent(ParticleEmitter target)
    {
        return target.useWorldSpace;
    }

    /// <summary>
    /// Writes the value chosen by the base toggle and always reports success.
    /// </summary>
    protected override TriggerResult SetCurrent(ParticleEmitter target, bool current)
    {
        target.useWorldSpace = current;
        return new TriggerResult(this, 0, true);
    }
}
