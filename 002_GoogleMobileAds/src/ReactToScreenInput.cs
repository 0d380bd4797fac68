/*
 * Each frame scans the pointer entries from PointInputSystem and reacts to those whose inputID
 * matches reactToInputID. Began and Moved recolour colorOnPhase and move movingTransform to the
 * pointer projected into the world at depth units from castingCamera. Ended only recolours, and NA
 * leaves everything as it is.
 */
using UnityEngine;

public class ReactToScreenInput : MonoBehaviour 
{
	public Camera castingCamera;
	/// <summary>
	/// Distance from the camera along its view, used as the z of ScreenToWorldPoint.
	/// </summary>
	public float depth = 50;
	public Color beginColor = Color.red, movedColor = Color.blue, endColor = Color.green;
	public Renderer colorOnPhase;
	public Transform movingTransform;
	public int reactToInputID;


	private void Update()
	{
		if (castingCamera == null)
		{
			return;
		}

		foreach(InputPointInfo info in PointInputSystem.inputPoints)
		{
			if (info.inputID == reactToInputID)
			{
				if (info.phase == EInputPhase.Began)
				{
					Debug.Log("Began Phase is once as the mouse button or finger is first down. ID="+reactToInputID);
					if (colorOnPhase != null)
					{
						// Reading material gives this renderer its own material instance, so other
						// renderers sharing that material keep their colour.
						colorOnPhase.material.color = beginColor;
					}

					if (movingTransform)
					{
						Debug.Log("Moving tranform to screen position: X: " + info.inputPoint.x + ", Y: " + info.inputPoint.y);
						// Example: with depth 50, a pointer at the screen centre lands 50 units
						// straight ahead of the camera.
						movingTransform.position = castingCamera.ScreenToWorldPoint(new Vector3(info.inputPoint.x, info.inputPoint.y, depth));
					}
					
				}
				else if (info.phase == EInputPhase.Moved)
				{
					Debug.Log("Moved Phase is when ever input has been dragged while down. ID="+reactToInputID);
					if (colorOnPhase != null)
					{
						colorOnPhase.material.color = movedColor;
					}

					if (movingTransform)
					{
						Debug.Log("Moving tranform to screen position: X: " + info.inputPoint.x + ", Y: " + info.inputPoint.y);
						movingTransform.position = castingCamera.ScreenToWorldPoint(new Vector3(info.inputPoint.x, info.inputPoint.y, depth));
					}
				}
				else if (info.phase == EInputPhase.Ended)
				{
					Debug.Log("Ended Phase is once as the mouse button or finger is released. ID="+reactToInputID);
					if (colorOnPhase != null)
					{
						colorOnPhase.material.color = endColor;
					}
				}
				else if (info.phase == EInputPhase.NA)
				{
					// Hold Still
				}
			}
		}
	}
}
