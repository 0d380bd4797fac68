/*
 * Integer condition that tests Application.streamedBytes through CheckInteger; SetConditionState
 * is empty, so only the engine's byte count decides the result.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Condition/Application/Streamed Bytes")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Streamed Bytes")]
public class StreamedBytes : AbstractIntCondition
{
	protected override bool IsConditionSatisfied()
	{
		return CheckInteger(Application.streamedBytes);
	}
	
	protected override void SetConditionState (bool isConditionMet)
	{
	}
}
