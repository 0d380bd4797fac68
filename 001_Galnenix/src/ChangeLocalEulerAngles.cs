/*
 * Sets a transform's local Euler angles axis by axis when triggered. Each axis goes through
 * ClampValueBetween0And360, which uses ValueIsNegative to keep the current angle when the
 * inspector component is negative, and otherwise takes the inspector value passed through
 * ClampBetween0And360WithWrap.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Variables/Change Local Euler Angles"), GalnenixLogicMenu("Performer/Component/Transform/Variables/Change Local Euler Angles")]
public class ChangeLocalEulerAngles : AbstractTransformPerformer
{
    /// <summary>
    /// The all -1 default leaves every axis at its current angle.
    /// </summary>
    public Vector3 LocalEulerAngles = new Vector3(-1.0f, -1.0f, -1.0f);

    protected override TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect)
        {
            // For example, inspector (-1, 90, -1) on a transform at (10, 20, 30) keeps x at 10 and
            // z at 30, and takes y from 90.
            float x = ClampValueBetween0And360(transformToAffect.localEulerAngles.x, this.LocalEulerAngles.x);
            float y = ClampValueBetween0And360(transformToAffect.localEulerAngles.y, this.LocalEulerAngles.y);
            float z = ClampValueBetween0And360(transformToAffect.localEulerAngles.z, this.LocalEulerAngles.z);
            Vector3 angles = new Vector3(x, y, z);
            transformToAffect.localEulerAngles = angles;

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }

    private static float ClampValueBetween0And360(float originalValue, float value)
    {
        if (ValueIsNegative(value))
        {
            return originalValue;
        }
        else
        {
            return value.ClampBetween0And360WithWrap();
        }
    }

    private static bool ValueIsNegative(float value)
    {
        return value < 0.0f;
    }
}
