using UnityEngine;
using Galnenix;

	/// <summary>
	/// Passes while any configured input is held, as decided by Galnenix.Input.ButtonHeld.
	/// </summary>
	[GalnenixLogicMenu("Event/Input/Button Held")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Input/Button Held")]
	public class ButtonHeldEvent : BaseInputEvent
	{
		protected override bool CheckInput(params string[] inputs)
		{
			return Galnenix.Input.ButtonHeld(inputs);		
		}
	}
