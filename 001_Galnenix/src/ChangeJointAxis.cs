/*
 * Sets the axis of a target Joint to an inspector vector when triggered, and reports failure when
 * no joint is supplied.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Variables/Change Joint Axis"), GalnenixLogicMenu("Performer/Component/Joint/Variables/Change Joint Axis")]
public class ChangeJointAxis : AbstractJointEntity
{
    /// <summary>
    /// This axis is in the joint's local space, and the zero default is passed on unchanged.
    /// </summary>
    public Vector3 Axis = Vector3.zero;

    protected override TriggerResult Trigger(Joint joint)
    {
        if (joint)
        {
            joint.axis = this.Axis;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
