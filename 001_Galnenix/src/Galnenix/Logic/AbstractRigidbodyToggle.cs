/*
 * Toggles a boolean Rigidbody property: GetCurrent reads it, ToggleUtility combines it with the
 * Toggle mode, and SetCurrent writes the new value; null or destroyed bodies fail in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractRigidbodyToggle : AbstractRigidbodyPerformer
	{
		// Public
		public ToggleType Toggle = ToggleType.Toggle;

		protected abstract bool GetCurrent(Rigidbody target);
		protected abstract TriggerResult SetCurrent(Rigidbody target, bool current);

		protected override TriggerResult Trigger(Rigidbody componentToToggle)
		{
			if (componentToToggle != null)
			{
				return ToggleEntity(componentToToggle);
			}
			return new TriggerResult(this, 0f, false);
		}

		protected TriggerResult ToggleEntity(Rigidbody target)
		{
			bool current = GetCurrent(target);
			bool toggle = ToggleUtility.GetToggle(Toggle, current);
			return SetCurrent(target, toggle);
		}
	}
}
