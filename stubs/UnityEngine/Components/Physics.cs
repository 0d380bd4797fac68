// Stand-in for the engine's Physics queries: gravity and ray casts against the enabled colliders of active objects, filtered by layer.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct RaycastHit
    {
        public Collider collider { get; set; }
        public float distance { get; set; }
    }

    public static partial class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        internal static void ResetPhysics()
        {
            gravity = new Vector3(0f, -9.81f, 0f);
        }

        // Every hit within the distance on colliders whose object's layer is in the mask, nearest first.
        public static RaycastHit[] RaycastAll(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
            {
                Collider collider = (Collider)o;
                if (!collider.enabled || (layerMask & (1 << collider.gameObject.layer)) == 0)
                {
                    continue;
                }
                RaycastHit hit;
                if (collider.Raycast(ray, out hit, distance))
                {
                    hits.Add(hit);
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }
}
