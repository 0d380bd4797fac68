/*
 * Replaces a mesh's bone weights with an inspector array when triggered, and reports failure when
 * no mesh is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Bind Poses"), GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Bind Poses")]
public class ChangeMeshBoneWeights : AbstractMeshPerformer
{
    /// <summary>
    /// This array is assigned directly to the mesh, with one entry per vertex in vertex order.
    /// </summary>
    public BoneWeight[] BoneWeights;

    protected override TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            meshToAffect.boneWeights = BoneWeights;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
