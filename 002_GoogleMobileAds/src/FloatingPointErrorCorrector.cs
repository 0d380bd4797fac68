/*
 * Keeps world coordinates near the origin. Once the camera rises past ajustWorldAt, enemies,
 * platforms, the camera and the player all move down by ajustWorldBy, which keeps their relative
 * positions. For example, with threshold 1000 and step 80, a camera at 1000.5 ends at 920.5.
 * ResetToZero instead shifts everything by the camera's own height, so the camera lands at y 0,
 * and then moves the ground to the screen bottom.
 */
using UnityEngine;

public class FloatingPointErrorCorrector : MonoBehaviour 
{
	public Camera mainCamera;
	
	public PlatformHandler platformHandeler;
	public EnemyController enemyControler;	
	
	public Transform groundTrans;
	
	public float ajustWorldAt = 1000;
	public float ajustWorldBy = 80;
	
	private Transform playerTrans;

	void Start ()
	{		
	}

	void Update ()
	{
		if (mainCamera.transform.position.y > ajustWorldAt) {
			AjustWorldPositions ();
		}
	}
	
	public void ResetToZero ()
	{
		if (GetPlayerTransform ()) {
			enemyControler.AjustEnimysPosForFloatingError (mainCamera.transform.position.y);	
			platformHandeler.AjustPlatformPosForFloatingError (mainCamera.transform.position.y);		
			// The player is moved before the camera is zeroed, because the shift reads the
			// camera's current height.
			playerTrans.SetPositionY (playerTrans.position.y - mainCamera.transform.position.y);		
			mainCamera.transform.SetPositionY (0);
			
			SetGroundLocation ();
		}
	}
	
	private void AjustWorldPositions ()
	{
		if (GetPlayerTransform ()) {
			enemyControler.AjustEnimysPosForFloatingError (ajustWorldBy);	
			platformHandeler.AjustPlatformPosForFloatingError (ajustWorldBy);
			mainCamera.transform.SetPositionY (mainCamera.transform.position.y - ajustWorldBy);	
			playerTrans.SetPositionY (playerTrans.position.y - ajustWorldBy);		
		}
	}
	
	private void SetGroundLocation ()
	{
		// Reads the Camera on this object, not mainCamera, and does nothing if there is none.
		if (GetComponent<Camera> () != null &&
		    groundTrans != null) {
			
			groundTrans.SetPositionY (GetComponent<Camera> ().ViewportToWorldPoint (new Vector3 (0.5f, 0.0f, 0.0f)).y);
		}
	}
	
	private bool GetPlayerTransform ()
	{
		// Caches the first PlayerControls found. Without one, neither shift runs.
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
