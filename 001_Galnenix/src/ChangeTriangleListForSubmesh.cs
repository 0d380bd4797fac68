/*
 * Replaces the triangle index list of one submesh in the target mesh, and reports success, or
 * failure when no mesh is passed.
 */
using System;
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Object/Mesh/Change Triangle List For Submesh")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Change Triangle List For Submesh")]
	public class ChangeTriangleListForSubmesh : AbstractMeshPerformer
	{
        public int SubMesh;

        public int[] Triangles;

		protected override TriggerResult Trigger(Mesh meshToAffect)
        {
		    if (meshToAffect)
		    {
			    // Unity reads each three entries as one triangle's vertex indices, and SubMesh
			    // must be below the mesh's subMeshCount.
			    meshToAffect.SetTriangles(Triangles, SubMesh);
			    return new TriggerResult(this, 0f, true);
		    }
		
		    return new TriggerResult(this, 0f, false);
	    }
	}
