using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the angular y motion of an attached or targeted configurable joint.
/// </summary>
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Motion")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Motion")]
public class ChangeConfigurableJointAngularYMotion : AbstractChangeConfigurableJointMotion
{
    /// <summary>
    /// Only the angular Y axis is changed; the other axes keep their motion settings.
    /// </summary>
    protected override void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion)
    {
        joint.angularYMotion = motion;
    }
}
