/*
 * Moves a CharacterController from the horizontal and vertical input axes and turns it with the
 * mouse. Yaw rotates this body, while pitch rotates cameraTransform between lowY and highY
 * degrees. Look runs in Update; movement and gravity run in FixedUpdate, where fallingRate builds
 * up while airborne and resets on the ground.
 */
using UnityEngine;

public class FPSController : MonoBehaviour 
{
	public Transform cameraTransform;
	public float verticleSensitivity = 15.0f;
	public float horizontalSensitivity = 15.0f;
	public float lowY = -50.0f;
	public float highY = 50.0f;
	/// <summary>
	/// Static, so one value is shared by every FPSController.
	/// </summary>
	public static float groundingFall = 0.5f;
	public float fallSpeed = -5;
	public float terminalFallSpeed = -10;
	public float movementSpeed = 2;

	private float verticleRotation = 0;

	CharacterController controller;
	float fallingRate = 0;

	public void Start()
	{
		controller = GetComponent<CharacterController>();

		if (controller == null) 
		{
			Debug.LogError("No character controller attached to: " + name);
		}
	}

	void Update()
	{
		if (cameraTransform == null) {
			return;
		}

		transform.Rotate( 0, Input.GetAxis("Mouse X") * horizontalSensitivity, 0 );

		verticleRotation += Input.GetAxis("Mouse Y") * verticleSensitivity;
		verticleRotation = Mathf.Clamp( verticleRotation, lowY, highY ); 
		// Negated because a positive Mouse Y should tilt the camera up, while a positive X
		// rotation tilts it down.
		cameraTransform.localEulerAngles =  new Vector3( -verticleRotation, cameraTransform.localEulerAngles.y, 0); 
	}

	public void FixedUpdate () 
	{
		float lateralVelocity = Input.GetAxis("Horizontal");
		float longitudinalVelocity = Input.GetAxis("Vertical");

		Vector3 travelDirection = transform.forward * longitudinalVelocity;
		travelDirection += transform.right * lateralVelocity;

		travelDirection *= movementSpeed * Time.deltaTime;

		if (controller.isGrounded) 
		{
			fallingRate = 0;
			// A small downward push keeps the controller touching the ground so isGrounded stays
			// true.
			travelDirection.y -= groundingFall;
		} 
		else 
		{
			// Example with fallSpeed -5 and a 0.02 s step: fallingRate drops 0.1 per step and
			// reaches the -10 cap after 2 s.
			fallingRate += Time.deltaTime * fallSpeed;

			if (fallingRate < terminalFallSpeed)
			{ 
				fallingRate = terminalFallSpeed;
			}

			travelDirection.y += fallingRate * Time.deltaTime;
		}

		controller.Move(travelDirection);
	}
}
