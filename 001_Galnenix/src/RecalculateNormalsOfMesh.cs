/*
 * Recomputes a mesh's normals from its current vertices and triangles when triggered. A missing
 * mesh gives a failed result.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Recalculate mesh normals.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Object/Mesh/Recalculate Normals Of Mesh")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Recalculate Normals Of Mesh")]
public class RecalculateNormalsOfMesh : AbstractMeshPerformer
{
    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            // After ChangeMeshVertices swaps the vertex array, the old normals no longer match the
            // shape. This call brings the shading back in line.
            meshToAffect.RecalculateNormals();
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
