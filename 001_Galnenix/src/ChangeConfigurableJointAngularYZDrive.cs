/*
 * Implements the angular Y/Z case of the AbstractChangeConfigurableJointDrive hook by copying a
 * drive configuration onto a ConfigurableJoint's angular Y/Z drive.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Z Drive"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Z Drive")]
public class ChangeConfigurableJointAngularYZDrive : AbstractChangeConfigurableJointDrive
{
    protected override void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive)
    {
        // JointDrive is a struct, so a copy is edited here and written back on the last line, and
        // without that write-back the change is lost; fields that are not copied keep their
        // current values.
        JointDrive jointDrive = joint.angularYZDrive;
        jointDrive.maximumForce = drive.MaximumForce;
        jointDrive.mode = drive.Mode;
        jointDrive.positionDamper = drive.PositionDamper;
        jointDrive.positionSpring = drive.PositionSpring;
        joint.angularYZDrive = jointDrive;
    }
}
