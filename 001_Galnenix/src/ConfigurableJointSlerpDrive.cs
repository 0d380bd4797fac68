/*
 * Applies a Galnenix configurable joint drive to a configurable joint's slerp drive, copying
 * maximum force, mode, position damper and position spring through the drive base class's setter
 * hook.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the slerp drive of an attached or targeted configurable joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Configurable Joint Slerp Drive")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Configurable Joint Slerp Drive")]
public class ConfigurableJointSlerpDrive : AbstractChangeConfigurableJointDrive
{
    protected override void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive)
    {
        JointDrive newDrive = joint.slerpDrive;
        newDrive.maximumForce = drive.MaximumForce;
        newDrive.mode = drive.Mode;
        newDrive.positionDamper = drive.PositionDamper;
        newDrive.positionSpring = drive.PositionSpring;
        // Assigning the edited copy back is what updates the joint, since the drive is a value
        // type.
        joint.slerpDrive = newDrive;
    }
}
