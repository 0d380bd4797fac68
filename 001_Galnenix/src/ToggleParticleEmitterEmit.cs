/*
 * Gives the toggle base class read and write access to a legacy particle emitter's emit flag; the
 * setter writes whatever value it receives and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Emit")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Particle Emitter/Variables/Toggle Particle Emitter Emit")]
    public class ToggleParticleEmitterEmit : AbstractParticleEmitterEntityToggle
    {
        protected override bool GetCurrent(ParticleEmitter target)
        {
            return target.emit;
        }

	    protected override TriggerResult SetCurrent(ParticleEmitter target, bool current) 
        {
            // Turning emit off stops new particles only, and existing ones live out their energy.
            target.emit = current;
		    return new TriggerResult(this, 0f, true);
	    }
    }
