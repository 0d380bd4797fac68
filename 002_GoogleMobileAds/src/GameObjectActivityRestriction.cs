/*
 * Vetoes a call based on whether the target object is active.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/GameObject activity")]
public class GameObjectActivityRestriction : BaseRestriction 
{
	public GameObject target;
	public bool ifActive = true;

	#region inherited
	public override bool IsRestricted ()
	{
		if(target == null)
			return(false);

		// ifActive true restricts while the target is active; false restricts while it is
		// inactive. Without a target, nothing is restricted.
		if(target.active && ifActive == true)
			return(true);
		if(!target.active && ifActive == false)
			return(true);
		return(false);
	}
	#endregion
}
