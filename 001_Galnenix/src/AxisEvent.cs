/*
 * Fires its event on every frame in which any listed input axis reads non-zero.
 */
using Galnenix;
using System.Linq;
using UnityEngine;

[GalnenixLogicMenu("Event/Input/Axis")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Input/Axis")]
public class AxisEvent : BaseEvent {
	public string[] Inputs = new string[] { "Horizontal" };

	public void Update() {
		if (CheckInput(Inputs)) {
			ActivateEvent(null);
		}
	}

	protected bool CheckInput(params string[] inputs) {
		// A null or empty list never fires; otherwise one moving axis is enough.
		return inputs.IsNullOrEmpty() ? false : inputs.Any((input) => !Galnenix.Input.Axis(input).IsZero());
	}
}
