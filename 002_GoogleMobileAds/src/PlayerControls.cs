/*
 * Drives the player's horizontal movement, from arrow or A/D keys on desktop players and editors,
 * and from device tilt elsewhere. Only the x velocity is written; y and z are kept, so gravity and
 * vertical motion are untouched. OnEnable and OnDisable subscribe and unsubscribe DeadCallBack on
 * GameController's playerDead event. While dead is true, Update sets x velocity to zero every
 * frame.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour
{
	public float maxSpeedPC = 1;

	public float maxSpeedDevice = 4;

	private Rigidbody thisRidge;
	private bool dead = false;

	public void OnEnable ()
	{
		if (GameController.instance != null) {
			// Only subscribes if GameController already exists when this object is enabled.
			GameController.instance.playerDead += DeadCallBack;
		}
	}
	
	public void OnDisable ()
	{
		if (GameController.instance != null) {
			GameController.instance.playerDead -= DeadCallBack;
		}
	}
	
	void Start ()
	{
		thisRidge = GetComponent<Rigidbody> ();
	}

	void Update ()
	{
		if (thisRidge != null && dead) {
			thisRidge.velocity = new Vector3 (0, thisRidge.velocity.y, thisRidge.velocity.z);
		} else {
			if (Application.platform == RuntimePlatform.LinuxPlayer ||
			    Application.platform == RuntimePlatform.WindowsPlayer ||
			    Application.platform == RuntimePlatform.WindowsWebPlayer ||
			    Application.platform == RuntimePlatform.OSXEditor ||
			    Application.platform == RuntimePlatform.OSXPlayer ||
			    Application.platform == RuntimePlatform.OSXWebPlayer ||
			    Application.platform == RuntimePlatform.WindowsEditor) {
				PCUpdate ();
			} else {
				DeviceUpdate ();
			}
		}
	}

	public void DeadCallBack (bool deaded)
	{
		dead = deaded;
	}

	private void PCUpdate ()
	{
		if (thisRidge == null || dead) {
			return;
		}
		
		// Pressing both opposing keys of a pair cancels out to zero horizontal speed.
		if ((Input.GetKey (KeyCode.RightArrow) &&
		    Input.GetKey (KeyCode.LeftArrow)) ||
		    (Input.GetKey (KeyCode.A) &&
		    Input.GetKey (KeyCode.D))) {
			thisRidge.velocity = new Vector3 (0, thisRidge.velocity.y, thisRidge.velocity.z);
		} else if (Input.GetKey (KeyCode.RightArrow) ||
		          Input.GetKey (KeyCode.D)) {
			thisRidge.velocity = new Vector3 (maxSpeedPC, thisRidge.velocity.y, thisRidge.velocity.z);	
		} else if (Input.GetKey (KeyCode.LeftArrow) ||
		          Input.GetKey (KeyCode.A)) {
			thisRidge.velocity = new Vector3 (-maxSpeedPC, thisRidge.velocity.y, thisRidge.velocity.z);			
		} else {
			thisRidge.velocity = new Vector3 (0, thisRidge.velocity.y, thisRidge.velocity.z);
		}
	}

	private void DeviceUpdate ()
	{				
		if (thisRidge == null || dead) {
			return;
		}
		
		float deviceX = 0;
		deviceX = Input.acceleration.x;
		
		// Tilt is clamped to ±0.5 and then doubled to ±1, so full speed is reached at half tilt.
		// For example, x 0.3 becomes 0.6, which gives 2.4 at the default speed of 4.
		if (deviceX > 0.5f) {
			deviceX = 0.5f;
		} else if (deviceX < -0.5f) {
			deviceX = -0.5f;
		}
		
		deviceX *= 2;

		thisRidge.velocity = new Vector3 (maxSpeedDevice * deviceX, thisRidge.velocity.y, thisRidge.velocity.z);
	}
}
