/*
 * Makes an object drift between random points in a box around where it stood when enabled.
 * OnEnable records that origin and jumps to a random point. Unless onlyMoveOnEnable is set, it
 * also picks a first destination and a leg duration from timeRange. Update then interpolates leg
 * by leg, and OnDisable restores the origin so every enable starts from the same centre.
 */
using System;
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Move In Box") ]
public class MoveRandomInBox : MonoBehave
{
	public void OnEnable()
	{
		this.Behave();
		this.originalPos = this.myTransform.position;
		Vector3 position = this.originalPos;
		// Each axis shifts by a uniform amount in [-box, +box], so box holds half-extents: box (2,
		// 0, 0) around x 5 lands anywhere in [3, 7], with y and z unchanged.
		position.x += Mathf.Lerp(-this.box.x, this.box.x, UnityEngine.Random.value);
		position.y += Mathf.Lerp(-this.box.y, this.box.y, UnityEngine.Random.value);
		position.z += Mathf.Lerp(-this.box.z, this.box.z, UnityEngine.Random.value);
		this.myTransform.position = position;
		this.beginPos = position;
		if (!this.onlyMoveOnEnable)
		{
			this.nextPos = this.originalPos;
			this.nextPos.x += Mathf.Lerp(-this.box.x, this.box.x, UnityEngine.Random.value);
			this.nextPos.y += Mathf.Lerp(-this.box.y, this.box.y, UnityEngine.Random.value);
			this.nextPos.z += Mathf.Lerp(-this.box.z, this.box.z, UnityEngine.Random.value);
		}
		this.moveTimer = 0f;
		// The duration is chosen only here, so every leg lasts the same time until the next
		// enable; timeRange x is the minimum and y the maximum.
		this.moveTimeTo = UnityEngine.Random.Range(this.timeRange.x, this.timeRange.y);
	}

	public void OnDisable()
	{
		this.myTransform.position = this.originalPos;
	}

	public void Update()
	{
		if (!this.onlyMoveOnEnable)
		{
			this.moveTimer += this.deltaTime;
			float progress = this.moveTimer / this.moveTimeTo;
			// At the end of a leg the object snaps exactly onto its destination, which then
			// becomes the start of the next leg.
			if (progress >= 1f)
			{
				this.myTransform.position = this.nextPos;
				this.beginPos = this.nextPos;
				this.nextPos = this.originalPos;
				this.nextPos.x += Mathf.Lerp(-this.box.x, this.box.x, UnityEngine.Random.value);
				this.nextPos.y += Mathf.Lerp(-this.box.y, this.box.y, UnityEngine.Random.value);
				this.nextPos.z += Mathf.Lerp(-this.box.z, this.box.z, UnityEngine.Random.value);
				this.moveTimer = 0f;
				// A destination closer than minimumDistance is pushed out along the same direction
				// to exactly that distance, which can put it outside the box. When both points
				// coincide, the normalised direction is zero and the destination stays where it
				// is.
				if ((this.nextPos - this.beginPos).magnitude < this.minimumDistance)
				{
					Vector3 leg = this.nextPos - this.beginPos;
					leg.Normalize();
					leg *= this.minimumDistance;
					this.nextPos = this.beginPos + leg;
				}
			}
			else
			{
				// progress runs from 0 to 1 over moveTimeTo seconds of deltaTime, so 0.25 s into a
				// 0.5 s leg gives the midpoint.
				this.myTransform.position = Vector3.Lerp(this.beginPos, this.nextPos, progress);
			}
		}
	}

	public void OnDrawGizmos()
	{
		Gizmos.color = Color.black;
		// The cube is drawn with box as its full size, centred on the current position.
		Gizmos.DrawWireCube(this.transform.position, this.box);
	}

	public Vector3 box = Vector3.zero;

	public Vector2 timeRange = new Vector2(0.3f, 0.8f);

	public bool onlyMoveOnEnable;

	public float minimumDistance;

	private Vector3 originalPos = Vector3.zero;

	private Vector3 nextPos = Vector3.zero;

	private Vector3 beginPos = Vector3.zero;

	private float moveTimer;

	private float moveTimeTo;
}
