// Stand-in for the engine's Renderer and MeshRenderer: kept settings, shared materials with per-renderer instance copies, and world bounds.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled = true;
        public bool castShadows = true;
        public bool receiveShadows = true;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);

        private Material[] shared = new Material[0];
        private bool[] instanced = new bool[0];
        private bool visible;
        private bool staticBatch;

        // Whether a camera sees it: set by the host, and false while the renderer is disabled.
        // A change sends OnBecameVisible or OnBecameInvisible to the scripts of an active object, as the engine does.
        public bool isVisible
        {
            get { return visible && enabled; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (gameObject != null && gameObject.active)
                {
                    Messages.SendToObject(gameObject, value ? "OnBecameVisible" : "OnBecameInvisible", false, null);
                }
            }
        }

        // Set by the host for renderers that a scene batches statically.
        public bool isPartOfStaticBatch
        {
            get { return staticBatch; }
            set { staticBatch = value; }
        }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set
            {
                if (shared.Length == 0)
                {
                    shared = new Material[1];
                    instanced = new bool[1];
                }
                shared[0] = value;
                instanced[0] = false;
            }
        }

        // This renderer's own copy of its shared material, made on first use (a default material when it has none); setting it assigns the material as is.
        public Material material
        {
            get
            {
                if (shared.Length == 0 || shared[0] == null)
                {
                    sharedMaterial = new Material(Shader.Find("Diffuse"));
                    sharedMaterial.name = "Default-Material";
                }
                return Instance(0);
            }
            set
            {
                sharedMaterial = value;
                instanced[0] = true;
            }
        }

        private Material Instance(int index)
        {
            if (!instanced[index] && shared[index] != null)
            {
                Material copy = new Material(shared[index]);
                copy.name = shared[index].name + " (Instance)";
                shared[index] = copy;
            }
            instanced[index] = true;
            return shared[index];
        }

        // The world box of the mesh filter's mesh, or a unit box, moved by the transform (position, rotation, lossy scale).
        public Bounds bounds
        {
            get
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                Bounds local = filter != null && filter.sharedMesh != null ? filter.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
                return ShapeBounds.World(transform, local.center, local.extents);
            }
        }

        internal override void EngineCloned()
        {
            instanced = (bool[])instanced.Clone();
            shared = (Material[])shared.Clone();
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    // World axis-aligned boxes of shapes placed by a transform.
    internal static class ShapeBounds
    {
        // The box around a local box (center, half extents) after the transform's scale, rotation and position.
        internal static Bounds World(Transform t, Vector3 center, Vector3 extents)
        {
            Vector3 scale = t.lossyScale;
            Quaternion r = t.rotation;
            Vector3 c = t.position + r * new Vector3(center.x * scale.x, center.y * scale.y, center.z * scale.z);
            Vector3 e = new Vector3(System.Math.Abs(extents.x * scale.x), System.Math.Abs(extents.y * scale.y), System.Math.Abs(extents.z * scale.z));
            Vector3 ax = r * new Vector3(e.x, 0f, 0f);
            Vector3 ay = r * new Vector3(0f, e.y, 0f);
            Vector3 az = r * new Vector3(0f, 0f, e.z);
            Vector3 world = new Vector3(
                System.Math.Abs(ax.x) + System.Math.Abs(ay.x) + System.Math.Abs(az.x),
                System.Math.Abs(ax.y) + System.Math.Abs(ay.y) + System.Math.Abs(az.y),
                System.Math.Abs(ax.z) + System.Math.Abs(ay.z) + System.Math.Abs(az.z));
            return new Bounds(c, world * 2f);
        }
    }
}
