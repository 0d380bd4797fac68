// Stand-in for the engine's Rigidbody: kept settings, forces turned into velocity, and a fixed step that applies gravity and moves the transform.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public enum RigidbodyInterpolation
    {
        None = 0,
        Interpolate = 1
    }

    public enum CollisionDetectionMode
    {
        Discrete = 0,
        Continuous = 1
    }

    public partial class Rigidbody : Component
    {
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyConstraints constraints = RigidbodyConstraints.None;
        public RigidbodyInterpolation interpolation = RigidbodyInterpolation.None;
        public CollisionDetectionMode collisionDetectionMode = CollisionDetectionMode.Discrete;
        public Vector3 centerOfMass;
        public Vector3 inertiaTensor = Vector3.one;
        public Quaternion inertiaTensorRotation = Quaternion.identity;
        public float sleepVelocity = 0.14f;
        public float sleepAngularVelocity = 0.14f;
        public int solverIterations = 6;
        public float maxAngularVelocity = 7f;
        public bool useConeFriction;

        private Vector3 linearVelocity;
        private Vector3 spinVelocity;
        private float bodyMass = 1f;
        /// <summary>
        /// Only the calls below change this: sleepVelocity and sleepAngularVelocity are never read,
        /// whereas the engine puts a slow body to sleep by itself.
        /// </summary>
        private bool sleeping;
        // Accelerations from Force and Acceleration modes, applied over the next fixed step.
        private Vector3 pendingAcceleration;
        private Vector3 pendingAngularAcceleration;

        public Vector3 velocity
        {
            get { return linearVelocity; }
            set
            {
                linearVelocity = value;
                sleeping = false;
            }
        }

        // World space, radians per second.
        public Vector3 angularVelocity
        {
            get { return spinVelocity; }
            set
            {
                spinVelocity = value;
                sleeping = false;
            }
        }

        public float mass
        {
            get { return bodyMass; }
            set { bodyMass = value < 1e-7f ? 1e-7f : value; }
        }

        // Freezes or frees all three rotation axes of the constraints.
        public bool freezeRotation
        {
            get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
            set
            {
                if (value)
                {
                    constraints |= RigidbodyConstraints.FreezeRotation;
                }
                else
                {
                    constraints &= ~RigidbodyConstraints.FreezeRotation;
                }
            }
        }

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        private Vector3 worldCenterOfMass
        {
            get { return transform.position + transform.rotation * centerOfMass; }
        }

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        // Impulse and VelocityChange change the velocity now; Force and Acceleration over the next fixed step.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            sleeping = false;
            switch (mode)
            {
                case ForceMode.Force:
                    pendingAcceleration += force / bodyMass;
                    break;
                case ForceMode.Acceleration:
                    pendingAcceleration += force;
                    break;
                case ForceMode.Impulse:
                    linearVelocity += force / bodyMass;
                    break;
                case ForceMode.VelocityChange:
                    linearVelocity += force;
                    break;
            }
        }

        public void AddRelativeForce(Vector3 force, ForceMode mode)
        {
            AddForce(transform.rotation * force, mode);
        }

        // Torque over the inertia tensor (per axis) turns into angular velocity, as forces do.
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            sleeping = false;
            Vector3 perInertia = new Vector3(Divide(torque.x, inertiaTensor.x), Divide(torque.y, inertiaTensor.y), Divide(torque.z, inertiaTensor.z));
            switch (mode)
            {
                case ForceMode.Force:
                    pendingAngularAcceleration += perInertia;
                    break;
                case ForceMode.Acceleration:
                    pendingAngularAcceleration += torque;
                    break;
                case ForceMode.Impulse:
                    spinVelocity += perInertia;
                    break;
                case ForceMode.VelocityChange:
                    spinVelocity += torque;
                    break;
            }
        }

        private static float Divide(float value, float by)
        {
            return by != 0f ? value / by : 0f;
        }

        // The force, plus the torque it makes about the centre of mass.
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
        }

        // Pushes away from the explosion (moved down by upwardsModifier), fading linearly to nothing at the radius; a radius of 0 does not fade.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            Vector3 centre = worldCenterOfMass;
            float distance = (centre - explosionPosition).magnitude;
            if (explosionRadius > 0f && distance > explosionRadius)
            {
                return;
            }
            Vector3 from = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
            Vector3 direction = (centre - from).normalized;
            float scale = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
            AddForce(direction * (explosionForce * scale), mode);
        }

        // Kinematic moves: the transform is placed there.
        public void MovePosition(Vector3 position)
        {
            // The transform is set at once, where the engine makes the move during the next
            // physics step.
            transform.position = position;
        }

        public void MoveRotation(Quaternion rot)
        {
            transform.rotation = rot;
        }

        // Sets the mass from the density and the volume of the colliders on the object (a unit box when it has none).
        public void SetDensity(float density)
        {
            float volume = 0f;
            foreach (Collider collider in GetComponents<Collider>())
            {
                volume += collider.Volume();
            }
            if (volume <= 0f)
            {
                Vector3 s = transform.lossyScale;
                volume = System.Math.Abs(s.x * s.y * s.z);
            }
            mass = density * volume;
        }

        public bool IsSleeping()
        {
            return sleeping;
        }

        public void Sleep()
        {
            sleeping = true;
        }

        public void WakeUp()
        {
            sleeping = false;
        }

        // Adds the pending accelerations and gravity to the velocity, then moves and turns the transform; frozen axes stay still.
        internal override void EngineFixedUpdate(float dt)
        {
            if (isKinematic || sleeping)
            {
                pendingAcceleration = Vector3.zero;
                pendingAngularAcceleration = Vector3.zero;
                return;
            }
            // Drag, angular drag and maxAngularVelocity are never applied in this stub, whereas
            // the engine damps both velocities and caps the spin.
            linearVelocity += pendingAcceleration * dt;
            spinVelocity += pendingAngularAcceleration * dt;
            pendingAcceleration = Vector3.zero;
            pendingAngularAcceleration = Vector3.zero;
            if (useGravity)
            {
                linearVelocity += Physics.gravity * dt;
            }
            linearVelocity = new Vector3(
                (constraints & RigidbodyConstraints.FreezePositionX) != 0 ? 0f : linearVelocity.x,
                (constraints & RigidbodyConstraints.FreezePositionY) != 0 ? 0f : linearVelocity.y,
                (constraints & RigidbodyConstraints.FreezePositionZ) != 0 ? 0f : linearVelocity.z);
            spinVelocity = new Vector3(
                (constraints & RigidbodyConstraints.FreezeRotationX) != 0 ? 0f : spinVelocity.x,
                (constraints & RigidbodyConstraints.FreezeRotationY) != 0 ? 0f : spinVelocity.y,
                (constraints & RigidbodyConstraints.FreezeRotationZ) != 0 ? 0f : spinVelocity.z);
            // No collider stops this move, while the engine resolves contacts first.
            if (linearVelocity != Vector3.zero)
            {
                transform.position = transform.position + linearVelocity * dt;
            }
            float speed = spinVelocity.magnitude;
            if (speed > 0f)
            {
                transform.rotation = Quaternion.AngleAxis(speed * dt * 57.29578f, spinVelocity / speed) * transform.rotation;
            }
        }
    }
}
