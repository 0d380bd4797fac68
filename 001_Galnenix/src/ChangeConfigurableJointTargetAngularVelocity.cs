/*
 * Copies a fixed vector into a configurable joint's targetAngularVelocity when triggered,
 * replacing whatever target it had. With no joint it reports failure and does nothing.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Changes the target angular velocity for a configurable joint.
/// http://docs.unity3d.com/Documentation/ScriptReference/ConfigurableJoint-targetAngularVelocity.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Angular Velocity")]
[GalnenixLogicMenuAttribute("Performer/Component/Joint/Configurable Joint/Variables/Change Configurable Joint Target Angular Velocity")]
public class ChangeConfigurableJointTargetAngularVelocity : AbstractConfigurableJointEntity
{
    /// <summary>
    /// The joint only drives toward this velocity if its angular drive settings give it strength.
    /// This class does not touch those settings.
    /// </summary>
    public Vector3 TargetAngularVelocity;

    protected override Galnenix.TriggerResult Trigger(ConfigurableJoint configurableJoint)
    {
        if (configurableJoint)
        {
            configurableJoint.targetAngularVelocity = TargetAngularVelocity;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
