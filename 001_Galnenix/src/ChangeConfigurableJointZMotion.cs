using Galnenix;
using UnityEngine;

/// <summary>
/// Change Configurable Joint Z Motion
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Z Motion")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Z Motion")]
public class ChangeConfigurableJointZMotion : AbstractChangeConfigurableJointMotion
{
	#region Protected Methods

	/// <summary>
	/// Sets the z motion of the joint.
	/// </summary>
	/// <param name="joint">ConfigurableJoint to affect</param>
	/// <param name="motion">Motion to set</param>
	protected override void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion)
	{
		// Only the z axis is set. The shared base decides which joints and which motion value are
		// used.
		joint.zMotion = motion;
	}

	#endregion Protected Methods
}
