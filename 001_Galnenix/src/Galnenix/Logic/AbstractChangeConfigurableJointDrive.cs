/*
 * Writes the inspector-set JointDrive into a drive property that the subclass chooses, and reports
 * failure in zero time when the joint is null or destroyed.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractChangeConfigurableJointDrive : AbstractConfigurableJointEntity
	{
		public ConfigurableJointDrive JointDrive;

		protected abstract void SetConfigurableJointDrive(ConfigurableJoint joint, ConfigurableJointDrive drive);

		protected override TriggerResult Trigger(ConfigurableJoint configrableJoint)
		{
			if (configrableJoint)
			{
				SetConfigurableJointDrive(configrableJoint, JointDrive);
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false); 
		}
	}
}
