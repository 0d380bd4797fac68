/*
 * Box-fitting component variant that stores a Collider reference and an includeChildren flag.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/AABoxByBounds/By Collider Bounds")]
public class AABoxByBoundsCollider : AABoxByBoundsBase 
{
	public Collider colliderBoundings;

	public bool includeChildren;
}
