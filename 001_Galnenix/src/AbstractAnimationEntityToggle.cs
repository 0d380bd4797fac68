/*
 * Lets subclasses flip one boolean setting on an Animation. Trigger turns away a null target.
 * ToggleEntity then reads the setting through GetCurrent, works out the new value from the Toggle
 * mode, writes it through SetCurrent and returns that call's result unchanged.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Base class for toggling animation features.
/// </summary>
public abstract class AbstractAnimationEntityToggle : AbstractAnimationEntity
{
    public ToggleType Toggle = ToggleType.Toggle;

    protected abstract bool GetCurrent(Animation target);

    protected abstract Galnenix.TriggerResult SetCurrent(Animation target, bool current);

    protected override Galnenix.TriggerResult Trigger(Animation componentToToggle)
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
    
    protected Galnenix.TriggerResult ToggleEntity(Animation target)
    {
        bool current = GetCurrent(target);
        // In Toggle mode a current true becomes false; On and Off ignore the current value.
        bool value = ToggleUtility.GetToggle(Toggle, current);
        return SetCurrent(target, value);
    }
}
