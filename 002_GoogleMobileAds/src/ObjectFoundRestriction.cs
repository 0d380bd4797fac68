using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/Object Found")]
public class ObjectFoundRestriction : BaseRestriction 
{
	public Object type;
	public bool restrictOnExist = true;

	public override bool IsRestricted ()
	{
		// The type comes from the assigned object's runtime type; a null type throws.
		System.Type tt = type.GetType();
		Object o = FindObjectOfType(tt);
		if(o != null && restrictOnExist)
			return(true);
		if(o == null && !restrictOnExist)
			return(true);
		return(false);
	}
}
