using UnityEngine;

/// <summary>
/// Looks the transform at a target.
/// </summary>
/// The magnitude and maximum amount of rotation to turn may be specified.
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Rotate Towards")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Transform/Rotate Towards")]
public class RotateTowards : AbstractTransformPerformer
{
    public Transform RotateToward;
    public float MaxDelta = 1;
    public float MagnitudeDelta = 1;

    /// <summary>
    /// Both transforms must be present, or the trigger fails without changing anything.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect && RotateToward)
        {
            // Euler angles are treated as plain vectors here, so MaxDelta is in radians of vector
            // rotation and MagnitudeDelta limits how far the angle magnitudes change per call.
            var result = Vector3.RotateTowards(transformToAffect.eulerAngles, RotateToward.eulerAngles, MaxDelta, MagnitudeDelta);
            transformToAffect.eulerAngles = result;

            return new Galnenix.TriggerResult(this , 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
