// Stand-in for the engine's colliders, CharacterController, physic materials and contact data: shapes with world bounds, volumes and ray tests.
namespace UnityEngine
{
    public enum PhysicMaterialCombine
    {
        Average = 0,
        Multiply = 1,
        /// <summary>
        /// Unity also defines Minimum = 2, which this stub leaves out.
        /// </summary>
        Maximum = 3
    }

    [System.Flags]
    public enum CollisionFlags
    {
        None = 0,
        /// <summary>
        /// Unity also defines Sides = 1 and Above = 2. Move in this stub only ever sets Below.
        /// </summary>
        Below = 4
    }

    public partial class PhysicMaterial : Object
    {
        public float dynamicFriction = 0.6f;
        public float bounciness;
        public PhysicMaterialCombine frictionCombine = PhysicMaterialCombine.Average;
        public PhysicMaterialCombine bounceCombine = PhysicMaterialCombine.Average;
        public Vector3 frictionDirection2;
        public float dynamicFriction2;

        public PhysicMaterial(string name)
        {
            this.name = name;
        }

        // The legacy name of frictionDirection2.
        public Vector3 frictionDirection
        {
            set { frictionDirection2 = value; }
        }

        internal PhysicMaterial Copy()
        {
            PhysicMaterial copy = (PhysicMaterial)MemberwiseClone();
            copy.name = name + " (Instance)";
            return copy;
        }
    }

    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial sharedMaterial;
        private bool materialInstanced;

        // This collider's own copy of its shared material, made on first use.
        public PhysicMaterial material
        {
            get
            {
                if (!materialInstanced)
                {
                    sharedMaterial = sharedMaterial != null ? sharedMaterial.Copy() : new PhysicMaterial("Default (Instance)");
                    materialInstanced = true;
                }
                return sharedMaterial;
            }
        }

        // The rigidbody on this object or the nearest parent.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }

        // The world axis-aligned box around the shape.
        public Bounds bounds
        {
            get { return WorldBounds(); }
        }

        internal virtual Bounds WorldBounds()
        {
            return new Bounds(transform.position, Vector3.zero);
        }

        internal virtual float Volume()
        {
            Vector3 size = WorldBounds().size;
            return size.x * size.y * size.z;
        }

        // The first crossing of the ray into the shape within maxDistance; a ray starting inside does not hit.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float distance;
            if (!IntersectRay(ray, out distance) || distance > maxDistance)
            {
                return false;
            }
            hitInfo.collider = this;
            hitInfo.distance = distance;
            return true;
        }

        internal virtual bool IntersectRay(Ray ray, out float distance)
        {
            Bounds b = WorldBounds();
            if (b.Contains(ray.origin))
            {
                distance = 0f;
                return false;
            }
            return b.IntersectRay(ray, out distance) && distance >= 0f;
        }

        // Slab test of a ray against a box in the space of the transform.
        internal bool IntersectBox(Ray ray, Vector3 center, Vector3 halfSize, out float distance)
        {
            distance = 0f;
            Quaternion r = transform.rotation;
            Quaternion inverse = new Quaternion(-r.x, -r.y, -r.z, r.w);
            Vector3 scale = transform.lossyScale;
            Vector3 c = transform.position + r * new Vector3(center.x * scale.x, center.y * scale.y, center.z * scale.z);
            Vector3 h = new Vector3(System.Math.Abs(halfSize.x * scale.x), System.Math.Abs(halfSize.y * scale.y), System.Math.Abs(halfSize.z * scale.z));
            Vector3 dir = ray.direction.normalized;
            Vector3 o = inverse * (ray.origin - c);
            Vector3 d = inverse * dir;
            float[] os = { o.x, o.y, o.z };
            float[] ds = { d.x, d.y, d.z };
            float[] hs = { h.x, h.y, h.z };
            float near = float.NegativeInfinity;
            float far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (System.Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (-hs[i] - os[i]) / ds[i];
                float t2 = (hs[i] - os[i]) / ds[i];
                float enter = System.Math.Min(t1, t2);
                float exit = System.Math.Max(t1, t2);
                near = System.Math.Max(near, enter);
                far = System.Math.Min(far, exit);
            }
            if (near > far || near < 0f)
            {
                return false;
            }
            distance = near;
            return true;
        }

        // Ray against a sphere; false when the ray starts inside.
        internal static bool IntersectSphere(Ray ray, Vector3 center, float radius, out float distance)
        {
            distance = 0f;
            Vector3 dir = ray.direction.normalized;
            Vector3 m = ray.origin - center;
            float b = Vector3.Dot(m, dir);
            float c = Vector3.Dot(m, m) - radius * radius;
            if (c <= 0f)
            {
                return false;
            }
            float disc = b * b - c;
            if (b > 0f || disc < 0f)
            {
                return false;
            }
            distance = -b - (float)System.Math.Sqrt(disc);
            return true;
        }

        internal static float MaxAbs(Vector3 v)
        {
            return System.Math.Max(System.Math.Abs(v.x), System.Math.Max(System.Math.Abs(v.y), System.Math.Abs(v.z)));
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        public Vector3 extents
        {
            get { return size * 0.5f; }
        }

        internal override Bounds WorldBounds()
        {
            return ShapeBounds.World(transform, center, size * 0.5f);
        }

        internal override float Volume()
        {
            Vector3 s = transform.lossyScale;
            return System.Math.Abs(size.x * s.x * size.y * s.y * size.z * s.z);
        }

        internal override bool IntersectRay(Ray ray, out float distance)
        {
            return IntersectBox(ray, center, size * 0.5f, out distance);
        }
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        private float WorldRadius()
        {
            return System.Math.Abs(radius) * MaxAbs(transform.lossyScale);
        }

        private Vector3 WorldCenter()
        {
            Vector3 s = transform.lossyScale;
            return transform.position + transform.rotation * new Vector3(center.x * s.x, center.y * s.y, center.z * s.z);
        }

        internal override Bounds WorldBounds()
        {
            float r = WorldRadius();
            return new Bounds(WorldCenter(), new Vector3(r, r, r) * 2f);
        }

        internal override float Volume()
        {
            float r = WorldRadius();
            return 4f / 3f * (float)System.Math.PI * r * r * r;
        }

        internal override bool IntersectRay(Ray ray, out float distance)
        {
            return IntersectSphere(ray, WorldCenter(), WorldRadius(), out distance);
        }
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        // The axis of the capsule: 0 is x, 1 is y, 2 is z.
        public int direction = 1;

        /// <summary>
        /// There is no IntersectRay override here, so Raycast tests this axis-aligned box rather
        /// than the rounded capsule, as Unity does. A ray can therefore hit near the box corners
        /// where Unity would miss.
        /// </summary>
        internal override Bounds WorldBounds()
        {
            float half = System.Math.Max(height * 0.5f, radius);
            Vector3 extents = new Vector3(direction == 0 ? half : radius, direction == 1 ? half : radius, direction == 2 ? half : radius);
            return ShapeBounds.World(transform, center, extents);
        }

        internal override float Volume()
        {
            Vector3 s = transform.lossyScale;
            float r = radius * MaxAbs(s);
            float length = System.Math.Max(0f, height * MaxAbs(s) - 2f * r);
            return (float)System.Math.PI * r * r * (length + 4f / 3f * r);
        }
    }

    public partial class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;

        /// <summary>
        /// Raycast tests this box around the mesh bounds, unlike Unity, which tests the mesh
        /// triangles or its convex hull. The convex flag changes nothing in this stub.
        /// </summary>
        internal override Bounds WorldBounds()
        {
            if (sharedMesh == null)
            {
                return new Bounds(transform.position, Vector3.zero);
            }
            Bounds local = sharedMesh.bounds;
            return ShapeBounds.World(transform, local.center, local.extents);
        }
    }

    public partial class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center;

        private bool grounded;
        private CollisionFlags flags = CollisionFlags.None;

        public bool isGrounded
        {
            get { return grounded; }
        }

        internal override Bounds WorldBounds()
        {
            float half = System.Math.Max(height * 0.5f, radius);
            return ShapeBounds.World(transform, center, new Vector3(radius, half, radius));
        }

        // Moves the transform by the motion; moving down onto the top of another solid collider below stops there, grounded (Below), and sends OnControllerColliderHit.
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 from = transform.position;
            Vector3 to = from + motion;
            flags = CollisionFlags.None;
            grounded = false;
            Collider ground = null;
            // Only downward motion is checked, and only against the top faces of other colliders'
            // bounding boxes. Unity also sweeps sideways and upward, slides along walls, climbs
            // steps and reports Sides and Above, and none of that happens here.
            if (motion.y < 0f)
            {
                Bounds own = WorldBounds();
                float oldBottom = own.min.y;
                float newBottom = oldBottom + motion.y;
                float best = float.NegativeInfinity;
                foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
                {
                    Collider other = (Collider)o;
                    if (other == this || !other.enabled || other.isTrigger)
                    {
                        continue;
                    }
                    Bounds b = other.bounds;
                    float x = own.center.x + motion.x;
                    float z = own.center.z + motion.z;
                    if (x + own.extents.x < b.min.x || x - own.extents.x > b.max.x || z + own.extents.z < b.min.z || z - own.extents.z > b.max.z)
                    {
                        continue;
                    }
                    float top = b.max.y;
                    if (top <= oldBottom + 0.01f && top >= newBottom && top > best)
                    {
                        best = top;
                        ground = other;
                    }
                }
                if (ground != null)
                {
                    to.y += best - newBottom;
                    flags = CollisionFlags.Below;
                    grounded = true;
                }
            }
            transform.position = to;
            if (ground != null)
            {
                // The hit is sent empty, unlike Unity, whose hit carries the collider, contact
                // point, normal and move direction.
                ControllerColliderHit hit = new ControllerColliderHit();
                Messages.SendToObject(gameObject, "OnControllerColliderHit", true, hit);
            }
            return flags;
        }

    }

    // A contact as the OnCollision messages carry it; the host fills it in when it sends them.
    public partial class Collision
    {
        /// <summary>
        /// Unity's Collision also carries contacts and relativeVelocity, which this stub does not
        /// have.
        /// </summary>
        public Collider collider { get; set; }

        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }

        public GameObject gameObject
        {
            get { return collider != null ? collider.gameObject : null; }
        }
    }

    // A hit as OnControllerColliderHit carries it.
    public partial class ControllerColliderHit
    {
    }
}
