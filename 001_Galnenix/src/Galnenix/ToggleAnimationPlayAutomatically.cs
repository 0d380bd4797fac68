/*
 * Exposes the playAutomatically flag of an Animation component to the toggle base class as a
 * boolean that can be read and written. Each write is reported as successful and as taking no
 * time.
 */
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Toggles the play automatically tag of animation components.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Variables/Toggle Animation Play Automatically")]
	[GalnenixLogicMenu("Performer/Behaviour/Animation/Variables/Toggle Animation Play Automatically")]
	public class ToggleAnimationPlayAutomatically : AbstractAnimationEntityToggle
    {
		protected override bool GetCurrent(Animation target)
		{
			return target.playAutomatically;
		}

		protected override TriggerResult SetCurrent(Animation target, bool current)
		{
			// The new value is chosen by the base class, and this override does not flip it
			// itself.
			target.playAutomatically = current;
			return new TriggerResult(this, 0.0f, true);
        }
    }
}
