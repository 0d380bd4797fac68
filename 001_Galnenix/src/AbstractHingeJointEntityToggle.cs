using Galnenix;
using UnityEngine;

/// <summary>
/// Base for boolean hinge joint settings that can be set, cleared or flipped according to Toggle.
/// </summary>
public abstract class AbstractHingeJointEntityToggle : AbstractHingeJointEntity
{
	public ToggleType Toggle = ToggleType.Toggle;

	protected abstract bool GetCurrent(HingeJoint target);

	protected abstract TriggerResult SetCurrent(HingeJoint target, bool current);

	/// <summary>
	/// A null hinge joint fails without reading or writing any state, so subclasses need no null
	/// check.
	/// </summary>
	protected override TriggerResult Trigger(HingeJoint componentToToggle)
	{
		if (componentToToggle != null)
		{
			return ToggleEntity(componentToToggle);
		}
		return new TriggerResult(this, 0f, false);
	}

	/// <summary>
	/// The current value is read before writing so that the Toggle mode can flip it.
	/// </summary>
	protected TriggerResult ToggleEntity(HingeJoint target)
	{
		bool current = GetCurrent(target);
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggle);
	}
}
