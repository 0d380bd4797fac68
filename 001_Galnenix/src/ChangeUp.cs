/*
 * On trigger, rotates a transform so its local up axis points along the stored direction. A
 * missing transform gives a failed result.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Modifies the up vector of a transform.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Transform/Variables/Change Up")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Up")]
public class ChangeUp : AbstractTransformPerformer
{
    /// <summary>
    /// Only the direction matters here: (0,2,0) and (0,1,0) give the same rotation.
    /// </summary>
    public Vector3 Up;

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect)
        {
            transformToAffect.up = Up;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
