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
        public float angularVelocity;
        public float rndAngularVelocity;
        public bool rndRotation;
        public bool useWorldSpace = true;

        // How many times Emit, ClearParticles and Simulate were called, for a host or a test to read.
        public int emitCalls;
        public int clearCalls;
        public float simulatedTime;

        private struct LiveParticle
        {
            public Vector3 position;
            public Vector3 velocity;
            public float size;
            public float energy;
            public Color color;
            public float rotation;
            public float angularVelocity;
        }

        private List<LiveParticle> particles = new List<LiveParticle>();
        private float emissionCarry;

        // The particles alive now.
        public int particleCount
        {
            get { return particles.Count; }
        }

        public void Emit(int count)
        {
            emitCalls++;
            for (int i = 0; i < count; i++)
            {
                Add(transform.position, NewVelocity(), Random.Range(minSize, maxSize), Random.Range(minEnergy, maxEnergy), Color.white,
                    rndRotation ? Random.Range(0f, 360f) : 0f, angularVelocity + Random.Range(-rndAngularVelocity, rndAngularVelocity));
            }
        }

        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
        {
            emitCalls++;
            Add(pos, velocity, size, energy, color, rotation, angularVelocity);
        }

        public void ClearParticles()
        {
            clearCalls++;
            particles.Clear();
        }

        // Runs the emitter forward by that many seconds.
        public void Simulate(float deltaTime)
        {
            simulatedTime += deltaTime;
            Advance(deltaTime);
        }

        private Vector3 NewVelocity()
        {
            Vector3 random = new Vector3(Random.Range(-rndVelocity.x, rndVelocity.x), Random.Range(-rndVelocity.y, rndVelocity.y), Random.Range(-rndVelocity.z, rndVelocity.z));
            return worldVelocity + transform.rotation * localVelocity + random;
        }

        private void Add(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
        {
            LiveParticle p = new LiveParticle();
            p.position = pos;
            p.velocity = velocity;
            p.size = size;
            p.energy = energy;
            p.color = color;
            p.rotation = rotation;
            p.angularVelocity = angularVelocity;
            particles.Add(p);
        }

        private void Advance(float dt)
        {
            for (int i = particles.Count - 1; i >= 0; i--)
            {
                LiveParticle p = particles[i];
                p.energy -= dt;
                if (p.energy <= 0f)
                {
                    particles.RemoveAt(i);
                    continue;
                }
                p.position += p.velocity * dt;
                p.rotation += p.angularVelocity * dt;
                particles[i] = p;
            }
            if (emit)
            {
                emissionCarry += Random.Range(minEmission, maxEmission) * dt;
                int count = (int)emissionCarry;
                emissionCarry -= count;
                for (int i = 0; i < count; i++)
                {
                    Add(transform.position, NewVelocity(), Random.Range(minSize, maxSize), Random.Range(minEnergy, maxEnergy), Color.white,
                        rndRotation ? Random.Range(0f, 360f) : 0f, angularVelocity + Random.Range(-rndAngularVelocity, rndAngularVelocity));
                }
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
