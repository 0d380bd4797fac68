/*
 * Keeps a camera reference, defaulting to this object's Camera on Reset.
 */
using UnityEngine;

[ExecuteInEditMode ()]
[AddComponentMenu("Unity Boost/Gizmos/Camera Gizmo")]
public class CameraGizmo : MonoBehaviour
{
	public Camera cam;
	
	public void Reset()
	{
		if(cam == null)
			cam = GetComponent<Camera>();
	}
}
