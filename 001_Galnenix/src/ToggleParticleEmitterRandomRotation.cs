/*
 * Connects a particle emitter's rndRotation flag to the shared toggle base. GetCurrent reads the
 * flag, the base picks the new value from the toggle mode, and SetCurrent writes it back and
 * reports success.
 */
using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Toggles the random rotation for a particle emitter.
/// http://docs.unity3d.com/Documentation/ScriptReference/ParticleEmitter-rndRotation.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Random Rotation")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Random Rotation")]
public class ToggleParticleEmitterRandomRotation : AbstractParticleEmitterEntityToggle
{
    protected override bool GetCurrent(ParticleEmitter target)
    {
        return target.rndRotation;
    }

    /// <summary>
    /// The parameter holds the new value the base has already worked out, not the old one.
    /// </summary>
    protected override Galnenix.TriggerResult SetCurrent(ParticleEmitter target, bool current)
    {
        target.rndRotation = current;
        return new Galnenix.TriggerResult(this);
    }
}
