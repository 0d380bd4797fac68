/*
 * Box-fitting component variant that stores an Animation reference and an includeChildren flag.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/AABoxByBounds/By Animation Bounds")]
public class AABoxByBoundsAnimation : AABoxByBoundsBase 
{
	public Animation animationBoundings;

	public bool includeChildren;
}
