/*
 * Replaces a mesh's per-vertex colors with the Colors array, failing when no mesh is supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the colors for a mesh.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Object/Mesh/Variables/Change Mesh Colors")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh Colors")]
public class ChangeMeshColors : AbstractMeshPerformer
{
    public Color[] Colors;

    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            // Unity expects one color per vertex, so the array length should match the mesh's
            // vertex count.
            meshToAffect.colors = Colors;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
