/*
 * Recomputes a mesh's bounding box from its current vertices, failing when no mesh is supplied.
 */
using UnityEngine;

/// <summary>
/// Reclaculates the bounds of a mesh.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Recalculate Bounds Of Mesh")]
[Galnenix.GalnenixLogicMenu("Performer/Object/Mesh/Recalculate Bounds Of Mesh")]
public class RecalculateBoundsOfMesh : AbstractMeshPerformer
{
    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            // Needed after vertex edits, since stale bounds can let culling hide the mesh while it
            // is still on screen.
            meshToAffect.RecalculateBounds();

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
