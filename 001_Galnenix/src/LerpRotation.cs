using UnityEngine;
using Galnenix;

/// <summary>
/// Lerps a Transform rotation toward another target.
/// </summary>
/// The speed may be specified.
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Lerp Rotation")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Transform/Lerp Rotation")]
public class LerpRotation : AbstractTransformPerformer
{
    public Transform RotationToLerpToward;
    public float Speed = 1.0f;
    private Quaternion startingRotation;

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        // The step is Time.deltaTime times Speed, e.g. 0.016 × 1 = 0.016 for one frame.
        if (transformToAffect != null && RotationToLerpToward)
        {
            startingRotation = transformToAffect.rotation;

            transformToAffect.LerpRotation(startingRotation, RotationToLerpToward.rotation, Time.deltaTime * Speed);

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
