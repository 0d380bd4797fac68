/*
 * Supplies the read and write of a Rigidbody's useGravity flag for toggle-style gravity switching.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Use Gravity")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Use Gravity", GalnenixLogicEntityNotification.New)]
public class UseGravityToggle : AbstractRigidbodyToggle {

	protected override bool GetCurrent(Rigidbody target) {
		return target.useGravity;
	}

	protected override TriggerResult SetCurrent(Rigidbody target, bool current) {
		// Writes whatever value it is given and always succeeds.
		target.useGravity = current;
		return new TriggerResult(this, 0f, true);
	}
}
