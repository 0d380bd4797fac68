/*
 * Sets or flips a boolean setting on a Light. Subclasses read and write the setting, and
 * ToggleEntity picks the new value from the Toggle mode.
 */
using Galnenix;
using UnityEngine;

public abstract class AbstractLightEntityToggle : AbstractLightEntity {
    public ToggleType Toggle = ToggleType.Toggle;

    protected abstract bool GetCurrent(Light target);
    protected abstract TriggerResult SetCurrent(Light target, bool current);

    protected override TriggerResult Trigger(Light componentToToggle) {
        if (componentToToggle != null) {
            return ToggleEntity(componentToToggle);
        }
        // A missing or destroyed light fails without reading or writing anything.
        return new TriggerResult(this, 0f, false);
    }

	protected TriggerResult ToggleEntity(Light target) {
		bool current = GetCurrent(target);
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggle);
	}
}
