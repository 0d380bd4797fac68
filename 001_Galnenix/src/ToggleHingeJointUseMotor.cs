using Galnenix;
using UnityEngine;

//------------------------------------------------
/// <summary>
/// Toggles the ability for a hinge joint to use a motor in Play mode.
/// See http://docs.unity3d.com/Documentation/ScriptReference/HingeJoint-useMotor.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Joint/Hinge Joint/Variables/Toggle Hinge Joint Use Motor")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Hinge Joint/Variables/Toggle Hinge Joint Use Motor")]
public class ToggleHingeJointUseMotor : AbstractHingeJointEntityToggle
{
    /// <summary>
    /// Read by the toggle base class to work out the new state before SetCurrent is called.
    /// </summary>
    protected override bool GetCurrent(HingeJoint target)
    {
        return target.useMotor;
    }

    protected override Galnenix.TriggerResult SetCurrent(HingeJoint target, bool current)
    {
        target.useMotor = current;
        return new Galnenix.TriggerResult(this);
    }
}
