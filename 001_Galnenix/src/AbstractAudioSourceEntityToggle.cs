using Galnenix;
using UnityEngine;

/// <summary>
/// Base for boolean audio source settings that can be set, cleared or flipped according to Toggle.
/// </summary>
public abstract class AbstractAudioSourceEntityToggle : AbstractAudioSourceEntity
{
	public ToggleType Toggle = ToggleType.Toggle;

	protected abstract bool GetCurrent(AudioSource target);

	protected abstract TriggerResult SetCurrent(AudioSource target, bool current);

	/// <summary>
	/// A null audio source fails without reading or writing any state, so subclasses need no null
	/// check.
	/// </summary>
	protected override TriggerResult Trigger(AudioSource componentToToggle)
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
	protected TriggerResult ToggleEntity(AudioSource target)
	{
		bool current = GetCurrent(target);
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggle);
	}
}
