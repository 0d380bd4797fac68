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
            // The turn takes the shortest way between the two rotations, by at most MaxDelta radians
            // and MagnitudeDelta degrees per call.
            var angle = Quaternion.Angle(transformToAffect.rotation, RotateToward.rotation);
            var step = Mathf.Min(MaxDelta * Mathf.Rad2Deg, MagnitudeDelta);
            transformToAffect.rotation = angle > step ? Quaternion.Slerp(transformToAffect.rotation, RotateToward.rotation, step / angle) : RotateToward.rotation;

            return new Galnenix.TriggerResult(this , 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
