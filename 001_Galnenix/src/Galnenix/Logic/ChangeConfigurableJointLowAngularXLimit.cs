/*
 * Sets the low angular X limit of a configurable joint from the four inspector soft limit values.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Low Angular X Limit"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Low Angular X Limit")]
	public class ChangeConfigurableJointLowAngularXLimit : AbstractChangeConfigurableJointSoftJointLimit
	{
		protected override void SetConfigurableJointSoftJointLimit(ConfigurableJoint configurableJoint, SoftJointLimit softJointLimit)
		{
			// The edits are made on a struct copy, which only takes effect once it is assigned
			// back to lowAngularXLimit.
			var limit = configurableJoint.lowAngularXLimit;
			limit.bounciness = softJointLimit.Bounciness;
			limit.damper = softJointLimit.Damper;
			limit.limit = softJointLimit.Limit;
			limit.spring = softJointLimit.Spring;
			configurableJoint.lowAngularXLimit = limit;
		}
	}
}
