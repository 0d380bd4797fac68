using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change an attached or targeted joint's break torque.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Variables/Change Joint Break Torque")]
[GalnenixLogicMenu("Performer/Component/Joint/Variables/Change Joint Break Torque")]
public class ChangeJointBreakTorque : AbstractJointEntity
{
    /// <summary>
    /// The new break torque of the joint.
    /// </summary>
    public float BreakTorque = 0;
    /// <summary>
    /// Reports failure with no effect when the joint is missing or destroyed; Unity's bool
    /// conversion treats a destroyed joint as false, so only live joints are written.
    /// </summary>
    protected override TriggerResult Trigger(Joint joint)
    {
        if (joint)
        {
            joint.breakTorque = BreakTorque;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
