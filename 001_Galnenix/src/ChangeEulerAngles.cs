using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Performer for changing the euler angles (float x, float y, float z) on a transform.
/// Each value is clamped between 0 and 360; a negative value leaves that
/// axis of the transform's rotation unchanged.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Euler Angles")]
[GalnenixLogicMenuAttribute("Performer/Component/Transform/Variables/Change Euler Angles")]
public class ChangeEulerAngles : AbstractTransformPerformer
{
    public Vector3 EulerAngles = Vector3.zero;

    /// <summary>
    /// Each axis is resolved separately, so negative entries keep the transform's current angle on
    /// that axis. For example, (-1, 90, -1) changes only Y.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect != null)
        {
            float x = ClampValueBetween0And360(transformToAffect.eulerAngles.x, EulerAngles.x);
            float y = ClampValueBetween0And360(transformToAffect.eulerAngles.y, EulerAngles.y);
            float z = ClampValueBetween0And360(transformToAffect.eulerAngles.z, EulerAngles.z);

            transformToAffect.eulerAngles = new Vector3(x, y, z);

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }

    /// <summary>
    /// Negative values mean "leave unchanged"; any other value is brought into the 0 to 360 range.
    /// For example, 400 becomes a value within that range.
    /// </summary>
    static float ClampValueBetween0And360(float originalValue, float value)
    {
        if (ValueIsNegative(value))
        {
            return originalValue;
        }
        return value.ClampBetween0And360();
    }

    static bool ValueIsNegative(float value)
    {
        return value < 0;
    }
}
