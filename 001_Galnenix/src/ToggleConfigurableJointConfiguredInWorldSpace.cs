/*
 * Gives the joint toggle base read and write access to a ConfigurableJoint's
 * configuredInWorldSpace flag.
 */
using UnityEngine;

/// <summary>
/// Toggles or specifies the value for ConfigurableJoints configured in world space.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Joint/Configurable Joint/Variables/Toggle Configurable Joint Configured In World Space")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Configurable Joint/Variables/Toggle Configurable Joint Configured In World Space")]
public class ToggleConfigurableJointConfiguredInWorldSpace : AbstractConfigurableJointEntityToggle
{
    protected override bool GetCurrent(ConfigurableJoint target)
    {
        return target.configuredInWorldSpace;
    }

    /// <summary>
    /// Writes the flag directly and always reports success; when true, Unity computes the joint's
    /// target values in world space instead of the object's local space.
    /// </summary>
    protected override Galnenix.TriggerResult SetCurrent(ConfigurableJoint target, bool current)
    {
        target.configuredInWorldSpace = current;
        return new Galnenix.TriggerResult(this, 0, true);
    }
}
