using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the x motion of an attached or targeted configurable joint.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint X Motion")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint X Motion")]
public class ChangeConfigurableJointXMotion : AbstractChangeConfigurableJointMotion
{
    /// <summary>
    /// Only the X linear axis is changed.
    /// </summary>
    protected override void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion)
    {
        joint.xMotion = motion;
    }
}
