/*
 * Stores inspector settings for a sphere or cube gizmo: shape, offset, size, wireframe flag, and
 * separate colours and toggles for selected and unselected states.
 */
using UnityEngine;

[AddComponentMenu ("Unity Boost/Gizmos/At My Location")]
public class DrawGizmoAtSelf : MonoBehaviour
{
	public EGizmoType type;
	public Color selectedColor = Color.red;
	public bool drawSelected = true;
	public bool drawUnselected = false;
	public Color unselectedColor = Color.gray;
	public Vector3 offset = Vector3.zero;
	public float size = 1;
	public bool wireframed = false;
	
	public void OnDrawGizmosSelected()
	{
	}
	
	public void OnDrawGizmos()
	{
	}
	
	public enum EGizmoType
	{
		sphere,
		cube
	}
}
