/*
 * Restriction base class. The default IsRestricted returns false, so it never blocks a call.
 */
using UnityEngine;

public class BaseRestriction : MonoBehaviour 
{
	#region virutal method
	public virtual bool IsRestricted()
	{
		return false;
	}
	#endregion
}
