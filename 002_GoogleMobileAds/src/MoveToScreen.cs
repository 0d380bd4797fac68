using UnityEngine;

/// <summary>
/// Places its transform at a point of the main camera's view, given as viewport fractions
/// (0 left/bottom, 0.5 centre, 1 right/top), keeping its distance in front of the camera, then
/// adds addLocalPostMove to its local position. It moves only when Move() is called, e.g. after
/// the camera was placed or the layout was chosen.
/// </summary>
public class MoveToScreen : MonoBehaviour
{
	/// <summary>
	/// Horizontal viewport fraction.
	/// </summary>
	public float hDistance = 0.5f;

	/// <summary>
	/// Vertical viewport fraction.
	/// </summary>
	public float vDistance = 0.5f;

	/// <summary>
	/// Extra local offset added after the move, e.g. to stand a button a little above the bottom.
	/// </summary>
	public Vector3 addLocalPostMove = Vector3.zero;

	public void Move()
	{
		Camera cam = Camera.main;
		if (cam == null)
		{
			Debug.LogWarning("no main camera to move " + name + " to");
			return;
		}

		// The depth along the camera's view stays as it is, so only the on-screen spot changes.
		Transform camTrans = cam.transform;
		float depth = Vector3.Dot(transform.position - camTrans.position, camTrans.forward);
		transform.position = cam.ViewportToWorldPoint(new Vector3(hDistance, vDistance, depth));
		transform.localPosition += addLocalPostMove;
	}
}
