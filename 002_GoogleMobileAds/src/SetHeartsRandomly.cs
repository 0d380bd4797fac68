using UnityEngine;

/// <summary>
/// Test driver that sets zero to five hearts every three seconds.
/// </summary>
public class SetHeartsRandomly : MonoBehaviour {

	float timer;

	void Start () 
	{
	}

	void Update () 
	{
		timer += Time.deltaTime;
		if (timer > 3.0f)
		{
			timer = 0.0f;
			// The int Random.Range excludes its maximum, so 6 yields at most 5.
			GameInterfaceController.instance.DisplayHearts(Random.Range(0, 6));
		}
	}
}
