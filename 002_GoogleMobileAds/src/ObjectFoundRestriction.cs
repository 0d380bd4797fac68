/*
 * Vetoes a call depending on whether any loaded object of a given type exists.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/Object Found")]
public class ObjectFoundRestriction : BaseRestriction 
{
	public Object type;
	public bool restrictOnExist = true;

	public override bool IsRestricted ()
	{
		// Only the runtime type of the assigned reference matters; any object of that type counts
		// as found.
		System.Type searchedType = type.GetType();
		Object found = FindObjectOfType(searchedType);
		if(found != null && restrictOnExist)
			return(true);
		if(found == null && !restrictOnExist)
			return(true);
		return(false);
	}
}
