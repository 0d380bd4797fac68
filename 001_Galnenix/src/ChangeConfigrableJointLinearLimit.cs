/*
 * Writes the soft limit values passed in by the base class into the configurable joint's linear
 * limit, which bounds translation along the joint's locked or limited axes.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configrable Joint Linear Limit")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configrable Joint Linear Limit")]
	public class ChangeConfigrableJointLinearLimit : AbstractChangeConfigurableJointSoftJointLimit
	{
		protected override void SetConfigurableJointSoftJointLimit(ConfigurableJoint configurableJoint, Galnenix.SoftJointLimit softJointLimit)
		{
			// SoftJointLimit is a struct, so this is a copy; without the assignment back at the
			// end, the joint would keep its old limit.
			UnityEngine.SoftJointLimit limit = configurableJoint.linearLimit;
			limit.bounciness = softJointLimit.Bounciness;
			limit.damper = softJointLimit.Damper;
			limit.limit = softJointLimit.Limit;
			limit.spring = softJointLimit.Spring;
			configurableJoint.linearLimit = limit;
		}
	}
