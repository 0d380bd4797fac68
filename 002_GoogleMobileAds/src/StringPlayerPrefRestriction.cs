/*
 * Vetoes a call by comparing a saved string preference with prefValue.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/String PlayerPref")]
public class StringPlayerPrefRestriction : BaseRestriction 
{
	public string keyName = string.Empty;
	public string prefValue = string.Empty;
	public bool isPrefValue = true;

	#region inherited
	public override bool IsRestricted ()
	{
		if(keyName == string.Empty)
			return(false);
		// isPrefValue true restricts when the stored string equals prefValue; false restricts when
		// it differs.
		if(isPrefValue)
			return(prefValue == PlayerPrefs.GetString(keyName) ? true : false);
		return(prefValue == PlayerPrefs.GetString(keyName) ? false : true);
	}
	#endregion
}
