/*
 * Overwrites a mesh with the meshes listed in CombineInstance, joined by Mesh.CombineMeshes.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// Combines meshes into a single mesh.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Combine Meshes")]
[Galnenix.GalnenixLogicMenu("Performer/Object/Mesh/Combine Meshes")]
public class CombineMeshes : AbstractMeshPerformer
{
    public CombineInstance[] CombineInstance;
    /// <summary>
    /// True merges all sources into one submesh; false gives each instance a submesh of its own.
    /// </summary>
    public bool MergeSubMeshes = true;
    /// <summary>
    /// True applies each instance's transform matrix to its vertices before combining.
    /// </summary>
    public bool UseMatrices = true;

    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect && !CombineInstance.IsNullOrEmpty())
        {
            meshToAffect.CombineMeshes(CombineInstance, MergeSubMeshes, UseMatrices);

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
