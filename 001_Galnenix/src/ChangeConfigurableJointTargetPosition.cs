/*
 * Sets a configurable joint's targetPosition to the stored vector on trigger and reports success.
 * A missing joint gives a failed result and no change.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Updates the target position for the joint.
/// http://docs.unity3d.com/Documentation/ScriptReference/ConfigurableJoint-targetPosition.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Position")]
[GalnenixLogicMenuAttribute("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Position")]
public class ChangeConfigurableJointTargetPosition : AbstractConfigurableJointEntity
{
    /// <summary>
    /// The target is replaced outright rather than offset, so triggering twice leaves the same
    /// value as triggering once.
    /// </summary>
    public Vector3 TargetPosition;

    protected override Galnenix.TriggerResult Trigger(ConfigurableJoint joint)
    {
        if (joint)
        {
            joint.targetPosition = TargetPosition;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
