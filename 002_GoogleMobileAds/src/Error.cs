using UnityEngine;

/// <summary>
/// Reports a problem in the set-up of a scene object, tagged with its kind.
/// </summary>
public static class Error
{
	public enum type { missingReference }

	public static void Log(string msg, Error.type t)
	{
		Debug.LogError(t + ": " + msg);
	}
}
