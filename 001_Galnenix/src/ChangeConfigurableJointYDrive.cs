/*
 * Writes the four drive settings from a ConfigurableJointDrive onto a ConfigurableJoint's Y-axis
 * drive.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Y Drive")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Y Drive")]
public class ChangeConfigurableJointYDrive : AbstractChangeConfigurableJointDrive {

	protected override void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive) {
		// yDrive returns a struct copy, so the fields are changed on a local and take effect only
		// through the final assignment.
		var yDrive = joint.yDrive;
		yDrive.maximumForce = drive.MaximumForce;
		yDrive.mode = drive.Mode;
		yDrive.positionDamper = drive.PositionDamper;
		yDrive.positionSpring = drive.PositionSpring;
		joint.yDrive = yDrive;
	}
}
