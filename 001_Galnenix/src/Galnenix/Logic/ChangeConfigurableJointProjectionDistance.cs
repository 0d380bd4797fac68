/*
 * Sets projectionDistance on each configurable joint to the inspector value and reports success in
 * zero time, or failure when the joint is null or destroyed.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Projection Distance"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Projection Distance")]
	public class ChangeConfigurableJointProjectionDistance : AbstractConfigurableJointEntity
	{
		/// <summary>
		/// Copied as is, with no range enforced here.
		/// </summary>
		public float ProjectionDistance;
		
		protected override TriggerResult Trigger(ConfigurableJoint configurableJoint)
		{
			if (configurableJoint)
			{
				configurableJoint.projectionDistance = ProjectionDistance;
				return new TriggerResult(this, 0f, true); 
			}
			return new TriggerResult(this, 0f, false); 
		}
	}
}
