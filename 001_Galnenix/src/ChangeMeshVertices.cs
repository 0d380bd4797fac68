/*
 * Replaces a mesh's whole vertex array with the stored one on trigger, or reports failure when no
 * mesh is given.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Changes the vertices of a Mesh.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Object/Mesh/Variables/Change Mesh Vertices")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh Vertices")]
public class ChangeMeshVertices : AbstractMeshPerformer
{
    /// <summary>
    /// Assigned whole, so every index in the mesh's triangles must stay below this array's length.
    /// </summary>
    public Vector3[] Vertices;

    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect != null)
        {
            meshToAffect.vertices = Vertices;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
