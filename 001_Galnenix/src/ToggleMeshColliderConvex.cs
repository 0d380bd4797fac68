/*
 * Gives the toggle base class read and write access to a mesh collider's convex flag; the setter
 * writes whatever value it receives and reports success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Collider/Mesh Collider/Variables/Toggle Mesh Collider Convex")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Mesh Collider/Variables/Toggle Mesh Collider Convex")]
    public class ToggleMeshColliderConvex : AbstractMeshColliderEntityToggle
    {
        protected override bool GetCurrent(MeshCollider target)
        {
            return target.convex;
        }

	    protected override TriggerResult SetCurrent(MeshCollider target, bool current) 
        {
            // With convex on, Unity collides against a convex hull of the shared mesh instead of
            // its exact triangles.
            target.convex = current;

            return new TriggerResult(this, 0f, true);
	    }
    }
