using Galnenix;

/// <summary>
/// Base for boolean settings that belong to no target object, such as global engine flags, that
/// can be set, cleared or flipped according to Toggle.
/// </summary>
public abstract class AbstractEntityToggle : Performer
{
	public ToggleType Toggle = ToggleType.Toggle;

	protected abstract bool GetCurrent();

	protected abstract TriggerResult SetCurrent(bool current);

	/// <summary>
	/// The current value is read before writing so that the Toggle mode can flip it. The trigger
	/// value is ignored.
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		bool current = GetCurrent();
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(toggle);
	}
}
