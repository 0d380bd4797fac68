/*
 * Each frame, in edit mode as well as play mode, fits myBox to the bounds that GetBoundings
 * produces, with sizeOffset and centerOffset added. It does nothing while myBox is unset or
 * GetBoundings returns false.
 */
using UnityEngine;

[ExecuteInEditMode]
public partial class BoxColliderToRendererBounds : MonoBehaviour {
	
	public Vector3 sizeOffset = Vector3.zero;
	public Vector3 centerOffset = Vector3.zero;
	
	public BoxCollider myBox;
	
	public Renderer rendererBoundings;
	
	public bool includeChildren = false;
	public bool lockToRendererPosition = false;
	
	void Update ()
	{
		if (myBox == null)
		{
			return ;
		}
		
		Bounds bounds = new Bounds(Vector3.zero,Vector3.zero);
		if (!GetBoundings(out bounds))
		{
			return ;
		}
		// The center is taken relative to this object's position when lockToRendererPosition is
		// set, and relative to the renderer's position otherwise.
		if (lockToRendererPosition)
		{
			myBox.center = (bounds.center - transform.position) + centerOffset;
		}else{
			myBox.center = (bounds.center - rendererBoundings.transform.position) + centerOffset;
		}
		myBox.size = bounds.size + sizeOffset;
	}
}
