/*
 * Satisfied when Galnenix.Input.IsJoystickConnected returns true for JoysticsToCheck; a null or
 * empty list is never satisfied, and setting the state does nothing.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Input/Joystick Connected"), GalnenixLogicMenu("Condition/Input/Joystick Connected")]
	public class JoystickConnectedCondition : AbstractCondition
	{
		public string[] JoysticsToCheck;

		protected override bool IsConditionSatisfied()
		{
			if (!JoysticsToCheck.IsNullOrEmpty())
			{
				return Galnenix.Input.IsJoystickConnected(JoysticsToCheck);
			}
			return false;
		}

		protected override void SetConditionState(bool isConditionMet)
		{
		}
	}
}
