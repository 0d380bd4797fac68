/*
 * Vetoes a call based on whether a preference key exists.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/PlayerPref HasKey")]
public class PlayerPrefHasKeyRestriction : BaseRestriction 
{
	public string keyName = string.Empty;
	public bool whenHasKey = true;

	#region inherited
	public override bool IsRestricted ()
	{
		if(keyName == string.Empty)
			return(false);
		// whenHasKey true restricts when the key exists; false restricts when it's missing.
		// Without a key name, nothing is restricted.
		if(PlayerPrefs.HasKey(keyName))
		{
			if(whenHasKey)
				return(true);
			else
				return(false);
		}
		else
		{
			if(!whenHasKey)
				return(true);
		}
		return(false);
	}
	#endregion
}
