using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will detach the children of an attached or targeted transform(see the documentation for the Transform component on <see href="http://docs.unity3d.com/Documentation/Components/class-Transform.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Detach Children")]
[GalnenixLogicMenu("Performer/Component/Transform/Detach Children")]
public class DetachChildren : AbstractTransformPerformer
{
    /// <summary>
    /// Children are moved to the scene root; a missing transform reports failure.
    /// </summary>
    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect != null)
        {
            transformToAffect.DetachChildren();
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
