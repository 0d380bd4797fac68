using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the spot angle of an attached or targeted light.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Spot Angle")]
[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Light Spot Angle")]
public class ChangeLightSpotAngle : AbstractLightEntity
{
    /// <summary>
    /// The new angle of the light.
    /// </summary>
    public float Angle;

    /// <summary>
    /// A missing light gives a failed result and nothing changes.
    /// </summary>
    protected override TriggerResult Trigger(Light light)
    {
        if (light)
        {
            // The angle is written as given with no clamping here.
            light.spotAngle = Angle;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
