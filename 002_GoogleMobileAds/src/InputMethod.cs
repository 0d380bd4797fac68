using UnityEngine;

/// <summary>
/// A class to brute force a method of input.
/// </summary>
public class InputMethod {

	/// <summary>
	/// The getter never returns unknown; the value only marks storedMethod as unset.
	/// </summary>
	public enum EMethod { touch, desktop, controller, unknown }
	
	
	/// <summary>
	/// Which input method should we use? This can be used to set how certain elements function with input because you often
	/// want to be able to do different things from device to device. Stored when retrieved.
	/// </summary>
	/// <value>The name of the method.</value>
	public static EMethod method
	{
		get
		{
			// unknown doubles as the "not yet detected" marker, so the first detected result is
			// cached.
			if ( storedMethod != EMethod.unknown )
				return storedMethod;
			
			if (Application.platform == RuntimePlatform.Android 
			    || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				storedMethod = EMethod.touch;
				return EMethod.touch;
			}
			else if (Application.platform == RuntimePlatform.OSXDashboardPlayer
			    || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer 
			    || Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsEditor 
			    || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
			{
				storedMethod = EMethod.desktop;
				return EMethod.desktop;
			}
			else if(Application.platform == RuntimePlatform.XBOX360 || Application.platform == RuntimePlatform.PS3)
			{
				storedMethod = EMethod.controller;
				return EMethod.controller;
			}

			// Platforms not listed return desktop without caching, so the platform checks run
			// again on every read.
			return EMethod.desktop;
		}
	}
	
	protected static EMethod storedMethod = EMethod.unknown;
}
