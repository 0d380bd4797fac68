// Stand-in for the engine's legacy ParticleEmitter: keeps its settings and counts the particles it emits until their energy runs out.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class ParticleEmitter : Component
    {
        public bool enabled = true;
        public bool emit = true;
        public float minSize = 0.1f;
        public float maxSize = 0.1f;
        public float minEnergy = 3f;
        public float maxEnergy = 3f;
        public float minEmission = 50f;
        public float maxEmission = 50f;
        public float emitterVelocityScale = 0.05f;
        public Vector3 worldVelocity;
        public Vector3 localVelocity;
        public Vector3 rndVelocity;
        public float rndAngularVelocity;
        public bool rndRotation;
        public bool useWorldSpace = true;

        // How many times Emit was called and how long Simulate ran, for a host or a test to read.
        public int emitCalls;
        public float simulatedTime;

        // The energy left to each live particle.
        private List<float> energies = new List<float>();
        private float emissionCarry;

        // The particles alive now.
        public int particleCount
        {
            get { return energies.Count; }
        }

        public void Emit(int count)
        {
            emitCalls++;
            Spawn(count);
        }

        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
        {
            emitCalls++;
            energies.Add(energy);
        }

        public void ClearParticles()
        {
            energies.Clear();
        }

        // Runs the emitter forward by that many seconds.
        public void Simulate(float deltaTime)
        {
            simulatedTime += deltaTime;
            Advance(deltaTime);
        }

        private void Spawn(int count)
        {
            for (int i = 0; i < count; i++)
            {
                energies.Add(Random.Range(minEnergy, maxEnergy));
            }
        }

        private void Advance(float dt)
        {
            for (int i = energies.Count - 1; i >= 0; i--)
            {
                energies[i] -= dt;
                if (energies[i] <= 0f)
                {
                    energies.RemoveAt(i);
                }
            }
            if (emit)
            {
                emissionCarry += Random.Range(minEmission, maxEmission) * dt;
                int count = (int)emissionCarry;
                emissionCarry -= count;
                Spawn(count);
            }
        }

        internal override void EngineUpdate(float dt)
        {
            if (enabled)
            {
                Advance(dt);
            }
        }
    }
}
