/*
 * Maps a Galnenix configurable joint drive onto a configurable joint's X drive by copying maximum
 * force, mode, position damper and position spring, as the override the drive base class calls.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the x drive of an attached or targeted configurable joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint X Drive")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint X Drive")]
public class ChangeConfigurableJointXDrive : AbstractChangeConfigurableJointDrive
{
    protected override void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive)
    {
        // The joint drive is a struct, so the current drive is copied out, changed and reassigned
        // as a whole.
        JointDrive newDrive = joint.xDrive;
        newDrive.maximumForce = drive.MaximumForce;
        newDrive.mode = drive.Mode;
        newDrive.positionDamper = drive.PositionDamper;
        newDrive.positionSpring = drive.PositionSpring;
        joint.xDrive = newDrive;
    }
}
