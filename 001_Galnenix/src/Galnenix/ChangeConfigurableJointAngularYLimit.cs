/*
 * Copies the four settings of a SoftJointLimit onto the angular Y limit of a configurable joint.
 */
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// The limit on the second rotational axis. The shortest angle to the axis from the X axis.
    /// </summary>
    [AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Limit")]
    [GalnenixLogicMenu("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Angular Y Limit")]
    public class ChangeConfigurableJointAngularYLimit : AbstractChangeConfigurableJointSoftJointLimit
    {
        protected override void SetConfigurableJointSoftJointLimit(ConfigurableJoint configurableJoint, SoftJointLimit softJointLimit)
        {
            // The limit is a struct returned by a property, so its fields can't be edited in
            // place; it is read into a local copy, changed, then assigned back. Fields of the
            // joint's limit that are not set below keep their current values.
            var newLimit = configurableJoint.angularYLimit;
            newLimit.bounciness = softJointLimit.Bounciness;
            newLimit.damper = softJointLimit.Damper;
            newLimit.limit = softJointLimit.Limit;
            newLimit.spring = softJointLimit.Spring;
            // Only this assignment changes the joint.
            configurableJoint.angularYLimit = newLimit;
        }
    }
}
