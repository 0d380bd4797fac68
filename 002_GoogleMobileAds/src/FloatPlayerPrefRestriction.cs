/*
 * Vetoes a call by comparing a saved float preference with prefValue.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/Float PlayerPref")]
public class FloatPlayerPrefRestriction : BaseRestriction 
{
	public enum ERestrictionType
	{
		equalTo,
		lessThan,
		greaterThan,
	}
	public string keyName = string.Empty;
	public float prefValue;
	public ERestrictionType type;

	#region inherited
	public override bool IsRestricted ()
	{
		// With no key name set, nothing is restricted.
		if(keyName == string.Empty)
			return(false);
		if(type == ERestrictionType.equalTo)
			return(prefValue == PlayerPrefs.GetFloat(keyName) ? true : false);
		// greaterThan restricts when the stored value exceeds prefValue. For example, prefValue 3
		// and stored 5 restrict. equalTo needs exact float equality, and a missing key reads as 0.
		if(type == ERestrictionType.greaterThan)
			return(prefValue < PlayerPrefs.GetFloat(keyName) ? true : false);
		if(type == ERestrictionType.lessThan)
			return(prefValue > PlayerPrefs.GetFloat(keyName) ? true : false);
		return(false);
	}
	#endregion
}
