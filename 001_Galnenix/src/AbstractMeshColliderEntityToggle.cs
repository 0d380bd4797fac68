using Galnenix;
using UnityEngine;

/// <summary>
/// Base for boolean mesh collider settings that can be set, cleared or flipped according to Toggle.
/// </summary>
public abstract class AbstractMeshColliderEntityToggle : AbstractMeshColliderEntity
{
	public ToggleType Toggle = ToggleType.Toggle;

	protected abstract bool GetCurrent(MeshCollider target);

	protected abstract TriggerResult SetCurrent(MeshCollider target, bool current);

	/// <summary>
	/// A null mesh collider fails without reading or writing any state, so subclasses need no null
	/// check.
	/// </summary>
	protected override TriggerResult Trigger(MeshCollider componentToToggle)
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
	protected TriggerResult ToggleEntity(MeshCollider target)
	{
		bool current = GetCurrent(target);
		bool toggle = ToggleUtility.GetToggle(Toggle, current);
		return SetCurrent(target, toggle);
	}
}
