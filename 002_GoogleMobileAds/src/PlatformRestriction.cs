/*
 * Vetoes a call by the running platform, either blocking listed platforms or allowing only listed
 * ones.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Restrictions/By Platform")]
public class PlatformRestriction : BaseRestriction 
{
	public RuntimePlatform[] platforms;
	public bool restrictIfIsPlatform = true;

	#region inherited
	public override bool IsRestricted ()
	{
		foreach(RuntimePlatform p in platforms)
		{
			if(Application.platform == p)
			{
				// The first matching entry decides.
				if(restrictIfIsPlatform)
					return(true);
				else
					return(false);
			}
		}
		// In allow-only mode, any unlisted platform is restricted, but an empty list restricts
		// nothing.
		if(!restrictIfIsPlatform && platforms.Length > 0)
			return(true);
		return(false);
	}
	#endregion
}
