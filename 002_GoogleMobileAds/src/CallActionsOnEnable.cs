/*
 * Calls the actions on every enable; base.OnEnable runs first, so done is cleared before Call.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Enable")]
public class CallActionsOnEnable : BaseCallActions 
{
	public override void OnEnable()
	{
		base.OnEnable();
		Call();
	}
}
