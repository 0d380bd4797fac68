/*
 * Gives the base toggle a getter and setter for whether a hinge joint enforces its angle limits;
 * setting reports success with no delay.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Joint/Hinge Joint/Variables/Toggle Hinge Joint Use Limits")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Toggle Hinge Joint Use Limits")]
public class ToggleHingeJointUseLimits : AbstractHingeJointEntityToggle
{
    protected override bool GetCurrent(HingeJoint target)
    {
        return target.useLimits;
    }

    protected override TriggerResult SetCurrent(HingeJoint target, bool current)
    {
        target.useLimits = current;
        return new TriggerResult(this, 0f, true);
    }
}
