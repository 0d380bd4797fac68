using UnityEngine;

public class PreventAndroidSleep : MonoBehaviour {
	public PreventAndroidSleep()
	{
		
	}
	void OnEnable () 
	{
		// -1 is Unity's SleepTimeout.NeverSleep, keeping the screen on while this is enabled.
		Screen.sleepTimeout = -1;
	}
}
