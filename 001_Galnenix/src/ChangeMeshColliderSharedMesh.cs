/*
 * Replaces the mesh collider's shared mesh with the inspector mesh, and reports success, or
 * failure when the collider is null or destroyed.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Collider/Mesh Collider/Variables/Change Mesh Collider Shared Mesh")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Mesh Collider/Variables/Change Mesh Collider Shared Mesh")]
    public class ChangeMeshColliderSharedMesh : AbstractMeshColliderEntity
    {
        public Mesh SharedMesh;

		protected override TriggerResult Trigger(MeshCollider meshCollider)
        {
		    if (meshCollider)
		    {
			    // A null SharedMesh is assigned too and still counts as success, which leaves the
			    // collider with no mesh.
			    meshCollider.sharedMesh = SharedMesh;	
			    return new TriggerResult(this, 0f, true);
		    }

		    return new TriggerResult(this, 0f, false);
	    }
	}
