using System;
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Serializable values of one particle to emit, in the order ParticleEmitter.Emit takes them.
    /// </summary>
    [Serializable]
    public class Particle
    {
        public Vector3 Position;
        public Vector3 Velocity;
        public float Size = 1f;
        public float Energy = 1f;
        public Color Color = Color.white;
        public float Rotation;
        public float AngularVelocity;
    }
}
