/*
 * Calls the actions whenever this component or its object is disabled.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Disable")]
public class CallActionsOnDisable : BaseCallActions 
{
	public void OnDisable()
	{
		Call();
	}
}
