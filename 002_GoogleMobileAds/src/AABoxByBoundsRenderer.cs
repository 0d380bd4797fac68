/*
 * Box-fitting component variant that stores a Renderer reference and an includeChildren flag.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/AABoxByBounds/By Renderer Bounds")]
public class AABoxByBoundsRenderer : AABoxByBoundsBase 
{
	public Renderer rendererBoundings;

	public bool includeChildren;
}
