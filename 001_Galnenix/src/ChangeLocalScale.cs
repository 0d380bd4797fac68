/*
 * On trigger, overwrites the transform's localScale with the stored vector. A missing transform
 * gives a failed result.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Change the local scale of a transform.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Transform/Variables/Change Local Scale")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Local Scale")]
public class ChangeLocalScale : AbstractTransformPerformer
{
    /// <summary>
    /// Left unset, this is Vector3.zero, which shrinks the object to nothing. Use (1,1,1) to keep
    /// its natural size.
    /// </summary>
    public Vector3 LocalScale;

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect)
        {
            transformToAffect.localScale = LocalScale;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
