/*
 * Hands the inspector-set SoftJointLimit to a subclass, which writes it into one configurable
 * joint limit property; each call takes no time and fails only on a null or destroyed joint.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractChangeConfigurableJointSoftJointLimit : AbstractConfigurableJointEntity
	{
		public SoftJointLimit SoftJointLimit;
		protected abstract void SetConfigurableJointSoftJointLimit(ConfigurableJoint configurableJoint, SoftJointLimit softJointLimit);

		protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
		{
			if (configurableJoint)
			{
				SetConfigurableJointSoftJointLimit(configurableJoint, SoftJointLimit);
				return new TriggerResult(this, 0f, true); 
			}
			return new TriggerResult(this, 0f, false); 	
		}
	}
}
