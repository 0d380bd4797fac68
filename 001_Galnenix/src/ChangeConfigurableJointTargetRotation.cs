/*
 * Sets a ConfigurableJoint's target rotation from Euler angles chosen in the inspector when
 * triggered, and reports failure when no joint is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Rotation"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Rotation")]
public class ChangeConfigurableJointTargetRotation : AbstractConfigurableJointEntity
{
    public Vector3 TargetRotation = Vector3.zero;

    protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
    {
        if (configurableJoint)
        {
            // Euler angles in degrees become a quaternion; for example, (0, 90, 0) becomes a
            // quarter turn about the Y axis.
            configurableJoint.targetRotation = Quaternion.Euler(this.TargetRotation);
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
