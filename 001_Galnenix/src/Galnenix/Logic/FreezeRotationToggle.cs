/*
 * Toggles Rigidbody.freezeRotation through the base toggle flow: GetCurrent reads it and
 * SetCurrent writes the new value, always reporting success in zero time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Freeze Rotation"), GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Freeze Rotation", GalnenixLogicEntityNotification.New)]
	public class FreezeRotationToggle : AbstractRigidbodyToggle
	{
		protected override bool GetCurrent(Rigidbody target)
		{
			return target.freezeRotation;
		}

		protected override TriggerResult SetCurrent(Rigidbody target, bool current)
		{
			target.freezeRotation = current;
			return new TriggerResult(this, 0f, true);
		}
	}
}
