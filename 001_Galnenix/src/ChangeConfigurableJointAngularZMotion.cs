/*
 * Implements the angular Z case of the AbstractChangeConfigurableJointMotion hook by setting
 * whether the joint's Z rotation is locked, limited or free from the given motion value.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Z Motion"), GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Z Motion")]
public class ChangeConfigurableJointAngularZMotion : AbstractChangeConfigurableJointMotion
{
    protected override void SetConfigurableJointMotion(ConfigurableJoint joint, ConfigurableJointMotion motion)
    {
        joint.angularZMotion = motion;
    }
}
