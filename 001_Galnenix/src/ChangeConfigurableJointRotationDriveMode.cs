using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the rotation drive mode of an attached or targeted configurable joint.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Rotation Drive Mode")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Rotation Drive Mode")]
public class ChangeConfigurableJointRotationDriveMode : AbstractConfigurableJointEntity
{
    /// <summary>
    /// The new rotation drive mode.
    /// </summary>
    public RotationDriveMode RotationDriveMode = RotationDriveMode.XYAndZ;
    /// <summary>
    /// Only the drive mode is set; the individual drives keep their values, and the mode picks
    /// which of them take effect.
    /// </summary>
    protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
    {
        // Uses plain != rather than the bool conversion other blocks use; for a Unity object both
        // also treat a destroyed joint as null.
        if (configurableJoint != null)
        {
            configurableJoint.rotationDriveMode = RotationDriveMode;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
