/*
 * Replaces a mesh's normals with an inspector array when triggered, and reports failure when no
 * mesh is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh Normals"), GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Mesh Normals")]
public class ChangeMeshNormals : AbstractMeshPerformer
{
    /// <summary>
    /// Entries pair with the mesh's vertices by index and are passed in exactly as set.
    /// </summary>
    public Vector3[] Normals;

    protected override TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            meshToAffect.normals = Normals;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
