/*
 * Keeps the game camera at or above the player and stops it from showing anything below
 * bottomOfGameWorld, checking again every frame. Each call to SetCameraPosition finds and caches
 * the player, lifts the camera to the player's height when the player is higher, and then raises
 * it until the bottom edge of the viewport is no lower than the world bottom.
 */
using UnityEngine;

public class AutoScrollCamera : MonoBehaviour 
{
	public Transform bottomOfGameWorld;
	public Camera gameCamera;
	
	private Transform thisTrans;
	private Transform playerTrans;

	void Start ()
	{
		if (thisTrans == null) {
			thisTrans = transform;
		}
		
		SetCameraPosition ();
	}

	void Update ()
	{
		if (thisTrans == null) {
			thisTrans = transform;
		}

		SetCameraPosition ();
	}

	private void SetCameraPosition ()
	{
		if (bottomOfGameWorld == null || gameCamera == null) {
			Debug.Log ("Could not fint the bottom of the world or the camera");
			return;
		}
		
		if (!GetPlayerTransform ()) {
			return;
		}
		
		// The camera is raised to the player here but never lowered.
		if (gameCamera.transform.position.y < playerTrans.position.y) {
			gameCamera.transform.SetPositionY (playerTrans.position.y);
		}
		
		// Viewport point (0.5, 0) is the bottom-centre of the screen, given in world coordinates.
		Vector3 screenBottomPoint = gameCamera.ViewportToWorldPoint (new Vector3 (0.5f, 0.0f, 0.0f));
		
		if (screenBottomPoint.y < bottomOfGameWorld.position.y) {
			// This is the vertical gap alone. For example, a screen bottom at -3 and a world
			// bottom at -1 give dist 2, so the camera rises by 2.
			float dist = Vector3.Distance (new Vector3 (0, screenBottomPoint.y, 0), new Vector3 (0, bottomOfGameWorld.position.y, 0));		
			gameCamera.transform.SetPositionY (gameCamera.transform.position.y + dist);
		}
	}

	private bool GetPlayerTransform ()
	{
		// Caches the first PlayerControls found. The method returns false until one exists, and
		// until then the camera is not moved.
		if (playerTrans == null) {
			PlayerControls playerControls = (PlayerControls)FindObjectOfType (typeof(PlayerControls));
			
			if (playerControls == null) {
				return false;
			} else {
				playerTrans = playerControls.transform;
				return true;
			}
		} else {
			return true;
		}
	}
}
