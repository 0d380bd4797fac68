using UnityEngine;

/// <summary>
/// Changes the UV of a mesh. Activated by a trigger.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Second UV")]
[Galnenix.GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Second UV")]
public class ChangeSecondUV : AbstractMeshPerformer
{
    public Vector2[] UV;

    /// <summary>
    /// A null mesh reports failure instead of throwing. The array is assigned as given, so a null
    /// or empty array clears the second UV set.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Mesh meshToAffect)
    {
        if (meshToAffect)
        {
            meshToAffect.uv2 = UV;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
