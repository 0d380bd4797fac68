using Galnenix;
using UnityEngine;

/// <summary>
/// Base for boolean game object settings that can be set, cleared or flipped according to Toggle.
/// </summary>
public abstract class AbstractGameObjectEntityToggle : AbstractGameObjectEntity
{
	public ToggleType Toggle = ToggleType.Toggle;

	protected abstract bool GetCurrent(GameObject target);

	protected abstract TriggerResult SetCurrent(GameObject target, bool current);

	/// <summary>
	/// A null object fails without reading or writing any state.
	/// </summary>
	protected override TriggerResult Trigger(GameObject target)
	{
		if (target != null)
		{
			return ToggleGameObject(target);
		}
		return new TriggerResult(this, 0f, false);
	}

	/// <summary>
	/// Reads the object's current state, applies the Toggle mode to it and writes the result back,
	/// so each object, children included, flips from its own state.
	/// </summary>
	protected TriggerResult ToggleGameObject(GameObject target)
	{
		bool current = GetCurrent(target);
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggle);
	}
}
