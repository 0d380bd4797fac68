/*
 * Assigns TargetVelocity to the targetVelocity of every configurable joint the base class passes
 * in, and fails in zero time when a joint is null or destroyed.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Velocity"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Velocity")]
	public class ChangeConfigurableJointTargetVelocity : AbstractConfigurableJointEntity
	{
		public Vector3 TargetVelocity;
		
		protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
		{
			if (configurableJoint)
			{
				configurableJoint.targetVelocity = TargetVelocity;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}	
	}
}
