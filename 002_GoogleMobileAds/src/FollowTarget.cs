/*
 * Keeps this object at the target's position plus offset each frame, either snapping there or
 * easing toward it. It uses myTransform and deltaTime from the MonoBehave base after Behave is
 * called in Start.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Follow Target") ]
public class FollowTarget : MonoBehave
{
	public virtual void Start()
	{
		this.Behave();
	}

	public virtual void Update()
	{
		if (this.target == null)
		{
			return;
		}
		if (!this.lerp)
		{
			this.myTransform.position = this.target.position + this.offset;
		}
		else
		{
			// Each frame closes a 2 × deltaTime fraction of the gap, so at deltaTime 0.1 it covers
			// 20 percent. Lerp clamps the fraction, so a deltaTime of 0.5 or more snaps straight
			// to the goal.
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.target.position + this.offset, 2f * this.deltaTime);
		}
	}

	public Transform target;

	public bool lerp;

	public Vector3 offset = Vector3.zero;

	public float lerpAmount = 0.05f;
}
