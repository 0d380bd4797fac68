/*
 * Writes the four values of a Galnenix soft joint limit (bounciness, damper, limit and spring)
 * into a configurable joint's angular Z limit, as the override that the configurable joint soft
 * limit base class invokes.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the angular z limit of an attached or targeted configurable joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Z Limit")]
[GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Z Limit")]
public class ChangeConfigurableJointAngularZLimit : AbstractChangeConfigurableJointSoftJointLimit
{
    protected override void SetConfigurableJointSoftJointLimit(ConfigurableJoint configurableJoint, Galnenix.SoftJointLimit softJointLimit)
    {
        UnityEngine.SoftJointLimit limit = configurableJoint.angularZLimit;
        limit.bounciness = softJointLimit.Bounciness;
        limit.damper = softJointLimit.Damper;
        limit.limit = softJointLimit.Limit;
        limit.spring = softJointLimit.Spring;
        // The write back is required because the local holds only a copy of the value-type limit;
        // without it the four edits above would be discarded.
        configurableJoint.angularZLimit = limit;
    }
}
