/*
 * Gives the base toggle a getter and setter for a legacy ParticleEmitter's enabled flag, and can
 * apply the new state to its children too.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Enable")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Enable")]
public class ToggleParticleEmitterEnable : AbstractParticleEmitterEntityToggle
{
    public bool AffectChildrenRecursively = false;

    protected override bool GetCurrent(ParticleEmitter target)
    {
        if (target != null)
        {
            return target.enabled;
        }
        // A missing emitter reads as disabled.
        return false;
    }

    protected override TriggerResult SetCurrent(ParticleEmitter target, bool current)
    {
        if (target != null)
        {
            target.enabled = current;

            if (AffectChildrenRecursively)
            {
                // The emitter itself is set above in every case; this recursive call runs only
                // when children are to follow.
                target.SetEnabledRecursively(current);
            }

            return new TriggerResult(this, 0f, true);
        }
        return new TriggerResult(this, 0f, false);
    }
}
