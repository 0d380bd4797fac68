/*
 * Copies maximum force, mode, position damper and position spring from the inspector JointDrive
 * into a configurable joint's Z drive.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Z Drive"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Z Drive")]
	public class ChangeConfigurableJointZDrive : AbstractChangeConfigurableJointDrive
	{
		protected override void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive)
		{
			// zDrive returns a struct copy, so the changes are made locally and then assigned
			// back.
			var jointDrive = joint.zDrive;
			jointDrive.maximumForce = drive.MaximumForce;
			jointDrive.mode = drive.Mode;
			jointDrive.positionDamper = drive.PositionDamper;
			jointDrive.positionSpring = drive.PositionSpring;
			joint.zDrive = jointDrive;
		}
	}
}
