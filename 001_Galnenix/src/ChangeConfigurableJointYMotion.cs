/*
 * Applies whatever motion setting the base class passes in to the joint's Y axis, which locks,
 * limits or frees translation along that axis.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Y Motion")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Y Motion")]
	public class ChangeConfigurableJointYMotion : AbstractChangeConfigurableJointMotion
	{
		protected override void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion)
		{
			joint.yMotion = motion;
		}
	}
