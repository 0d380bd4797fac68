/*
 * Each frame, trims a BoxCollider to the part of its original world-space volume that lies inside
 * the bounds GetBoundings reports, and disables it when they don't overlap. Start saves the box's
 * extents and center once. Update always starts from those saved values, so refitting never
 * compounds across frames.
 */
using UnityEngine;

public partial class AABoxByBoundsBase : MonoBehaviour 
{	
	public BoxCollider myBox;
	
	/// <summary>
	/// Half-widths (extents, not full size) and local center from Start; they stay fixed while
	/// Update rewrites the collider.
	/// </summary>
	protected Vector3 baseSize = Vector3.zero;
	protected Vector3 baseCenter = Vector3.zero;

	#region inherit
	public void Reset()
	{
		if(myBox == null)
			myBox = GetComponent<Collider>() as BoxCollider;
	}
	public void Start()
	{
		if(myBox == null)
			myBox = GetComponent<Collider>() as BoxCollider;
		
		if(myBox)
		{
			baseSize = myBox.extents;
			baseCenter = myBox.center;
		}
		else
		{
			Debug.LogError("no box collider attached to : " + name);
		}
	}
	public void Update()
	{
		if(!myBox)
			return;
		
		Bounds boundings = new Bounds(Vector3.zero, Vector3.zero);
		// With no bounds available, the collider keeps its last center, size and enabled state.
		if(!GetBoundings(out boundings))
			return;
		
		Vector3 s = myBox.transform.lossyScale;

		// World-space center and edges of the original box, treated as world axis-aligned. For
		// example, extents (1,1,1) and lossyScale (2,2,2) at the origin give -2..2 on each axis.
		Vector3 currentCenter = new Vector3(baseCenter.x * s.x, baseCenter.y * s.y, baseCenter.z * s.z);
		currentCenter += myBox.transform.position;
		Vector3 min = new Vector3(currentCenter.x - (baseSize.x * s.x), currentCenter.y - (baseSize.y * s.y), currentCenter.z - (baseSize.z * s.z));
		Vector3 max = new Vector3(currentCenter.x + (baseSize.x * s.x), currentCenter.y + (baseSize.y * s.y), currentCenter.z + (baseSize.z * s.z));
		
		Vector3 sBoundMin = boundings.min;
		Vector3 sBoundMax = boundings.max;
		
		// A gap on any one axis means no overlap, so the collider is switched off rather than
		// given an empty or inverted size.
		if(max.x < sBoundMin.x || min.x > sBoundMax.x || 
		   max.y < sBoundMin.y || min.y > sBoundMax.y || 
		   max.z < sBoundMin.z || min.z > sBoundMax.z)
		{
			myBox.enabled = false;
			return;
		}

		// Clamps to the intersection. Continuing the example with bounds (-1,-5,-5)..(5,5,5), x
		// becomes -1..2 while y and z stay -2..2.
		if(min.x < sBoundMin.x)
			min.x = sBoundMin.x;
		if(min.y < sBoundMin.y)
			min.y = sBoundMin.y;
		if(min.z < sBoundMin.z)
			min.z = sBoundMin.z;
	
		if(max.x > sBoundMax.x)
			max.x = sBoundMax.x;
		if(max.y > sBoundMax.y)
			max.y = sBoundMax.y;
		if(max.z > sBoundMax.z)
			max.z = sBoundMax.z;
	
		// On x, center 0.5 and half-width 1.5 give local size 3/2 = 1.5 and local center 0.25,
		// which map back to the world span -1..2.
		Vector3 center = Vector3.Lerp(min, max, 0.5f);
		Vector3 size = max - center;
		size.x = Mathf.Abs(size.x * 2.0f) / s.x; 
		size.y = Mathf.Abs(size.y * 2.0f) / s.y; 
		size.z = Mathf.Abs(size.z * 2.0f) / s.z; 
		
		// The center is taken relative to myBox.transform's position, as the base center above was.
		center = center - myBox.transform.position;
		center.x /= s.x;
		center.y /= s.y;
		center.z /= s.z;
		myBox.center = center;
		myBox.size = size;
		
		myBox.enabled = true;
	}
	public void OnDrawGizmosSelected()
	{
		Bounds boundings = new Bounds(Vector3.zero, Vector3.zero);
		if(!GetBoundings(out boundings))
			return;
		Color c = Color.white;
		c.a = 0.4f;
		Gizmos.color = c;
		Gizmos.DrawWireCube(boundings.center, boundings.size);
	}
	#endregion
}
