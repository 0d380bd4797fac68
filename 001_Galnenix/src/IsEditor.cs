/*
 * A read-only condition that passes only inside the Unity editor; setting its state does nothing.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Condition/Application/Is Editor")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Is Editor")]
	public class IsEditor : AbstractCondition
	{
		protected override bool IsConditionSatisfied()
		{
			return UnityEngine.Application.isEditor;
		}
		
		protected override void SetConditionState(bool isConditionMet)
		{

		}
	}
