/*
 * Replaces a mesh's triangle index list with Triangles, failing when no mesh is supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the triangles for a mesh.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh Triangles")]
[Galnenix.GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Mesh Triangles")]
public class ChangeMeshTriangles : AbstractMeshPerformer
{
    public int[] Triangles;

    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            // Indices come in groups of three into the vertex array, e.g. {0, 1, 2, 2, 1, 3} forms
            // two triangles over four vertices.
            meshToAffect.triangles = Triangles;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
