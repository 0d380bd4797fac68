using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Toggles the activation of the selected game objects.
	/// </summary>
	[GalnenixLogicMenu("Performer/Object/GameObject/GameObject Activate Toggle")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/GameObject/GameObject Activate Toggle")]
	public class GameObjectActivateToggle : AbstractGameObjectEntityToggle
    {
		/// <summary>
		/// Used for GameObject toggle. Extra activation goes recursively to affect all child game objects.
		/// </summary>
		public bool ActivateChildrenRecursively = false;

		protected override bool GetCurrent(GameObject target)
		{
			// Reads the object's own active flag, not whether a parent has disabled it.
			return target.active;
		}

		protected override TriggerResult SetCurrent(GameObject target, bool current)
		{
			// Sets the target itself first, so it changes even when recursion is off.
			target.active = current;

			// Apply to all children as well.
			if (ActivateChildrenRecursively)
			{
				// When enabled, also sets every descendant to the same state.
				target.SetActiveRecursively(current);
			}

			return new TriggerResult(this, 0.0f, true);
		}
	}
}
