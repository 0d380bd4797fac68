/*
 * A condition backed by one serialized bool: checking returns Flag, and setting the state
 * overwrites it.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Condition/Condition Flag")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Condition Flag")]
	public class ConditionFlag : AbstractCondition
	{
		public bool Flag = true;

		protected override bool IsConditionSatisfied()
		{
			return Flag;
		}
		
		protected override void SetConditionState(bool isConditionMet)
		{
			Flag = isConditionMet;
		}
	}
