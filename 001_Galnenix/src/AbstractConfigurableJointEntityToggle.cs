/*
 * Lets subclasses flip one boolean setting on a ConfigurableJoint. Trigger turns away a null
 * joint. ToggleEntity reads the setting through GetCurrent, works out the new value from the
 * Toggle mode and hands it to SetCurrent, whose result is returned unchanged.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Base class for toggling joint configurations.
/// </summary>
public abstract class AbstractConfigurableJointEntityToggle : AbstractConfigurableJointEntity
{
    public ToggleType Toggle = ToggleType.Toggle;

    protected abstract bool GetCurrent(ConfigurableJoint target);

    protected abstract Galnenix.TriggerResult SetCurrent(ConfigurableJoint target, bool current);

    protected override Galnenix.TriggerResult Trigger(ConfigurableJoint componentToToggle)
    {
        if (componentToToggle != null)
        {
            return ToggleEntity(componentToToggle);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
    
    protected Galnenix.TriggerResult ToggleEntity(ConfigurableJoint target)
    {
        bool current = GetCurrent(target);
        // In Toggle mode a current false becomes true, while On and Off give a fixed value
        // whatever the joint holds.
        bool value = ToggleUtility.GetToggle(Toggle, current);
        return SetCurrent(target, value);
    }
}
