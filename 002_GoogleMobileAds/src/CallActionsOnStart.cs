/*
 * Calls the actions once from Start.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Start")]
public class CallActionsOnStart : BaseCallActions 
{
	#region virtual method
	public virtual void Start()
	{	
		Call();
	}
	#endregion
}
