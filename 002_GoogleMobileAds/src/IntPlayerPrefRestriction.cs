/*
 * Vetoes a call by comparing a saved int preference with prefValue.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/Int PlayerPref")]
public class IntPlayerPrefRestriction : BaseRestriction 
{
	public enum ERestrictionType
	{
		equalTo,
		lessThan,
		greaterThan,
	}
	public string keyName = string.Empty;
	public int prefValue;
	public ERestrictionType type;
	#region inherited
	public override bool IsRestricted ()
	{
		if(keyName == string.Empty)
			return(false);
		if(type == ERestrictionType.equalTo)
			return(prefValue == PlayerPrefs.GetInt(keyName) ? true : false);
		// The stored value sits on the left of the named relation. For example, lessThan with
		// prefValue 10 and stored 4 restricts. A missing key reads as 0.
		if(type == ERestrictionType.greaterThan)
			return(prefValue < PlayerPrefs.GetInt(keyName) ? true : false);
		if(type == ERestrictionType.lessThan)
			return(prefValue > PlayerPrefs.GetInt(keyName) ? true : false);
		return(false);
	}
	#endregion
}
