using UnityEngine;

namespace Galnenix
{
    public static class ParticleEmitterExtension
    {
        /// <summary>
        /// Sets the enabled state of every emitter on the emitter's object and all its children.
        /// </summary>
        public static void SetEnabledRecursively(this ParticleEmitter emitter, bool enabled)
        {
            foreach (ParticleEmitter child in emitter.GetComponentsInChildren<ParticleEmitter>())
            {
                child.enabled = enabled;
            }
        }
    }
}
