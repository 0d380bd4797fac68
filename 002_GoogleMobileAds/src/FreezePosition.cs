using UnityEngine;

/// <summary>
/// Pins chosen world axes to the start position each frame after other movement.
/// </summary>
public class FreezePosition : MonoBehaviour 
{
	public bool freezeX = false;
	public bool freezeY = false;
	public bool freezeZ = false;
	
	private Vector3 originalPosition;
	
	void Start () {
		originalPosition = gameObject.transform.position;
	}

	void Update () {
		
	}
	
	/// <summary>
	/// Running in LateUpdate overrides anything Update moved during the same frame.
	/// </summary>
	void LateUpdate()
	{
		RestorePosition();
	}
	
	void RestorePosition()
	{
		if (freezeX)
		{
			gameObject.transform.SetPositionX(originalPosition.x);
		}
		if (freezeY)
		{
			gameObject.transform.SetPositionY(originalPosition.y);
		}
		if (freezeZ)
		{
			gameObject.transform.SetPositionZ(originalPosition.z);
		}
	}
	
}
