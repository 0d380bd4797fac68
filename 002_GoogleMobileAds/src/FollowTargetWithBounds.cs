/*
 * Follows a target like FollowTarget, then pushes the result back inside an axis-aligned box every
 * frame. Each bound is a Vector2 with the minimum in x and the maximum in y, shrunk on both sides
 * by the matching buffer component. The gizmo draws the box without the buffer.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Follow Target With AreaBounds") ]
public class FollowTargetWithBounds : FollowTarget
{
	public override void Update()
	{
		// Clamping after the base move means the position left at the end of each Update is
		// already clamped.
		base.Update();
		this.Clamp();
	}

	/// <summary>
	/// Each axis is kept in [min + buffer, max - buffer]. With xBounds (0, 10) and buffer.x 1, an x
	/// of 12 becomes 9 and -3 becomes 1. If the buffer makes the lower limit exceed the upper, a
	/// value below the lower limit goes to that limit and any other value goes to the upper limit.
	/// </summary>
	public void Clamp()
	{
		float x = this.myTransform.position.x;
		float y = this.myTransform.position.y;
		float z = this.myTransform.position.z;
		if (this.myTransform.position.x < this.xBounds.x + this.buffer.x)
		{
			x = this.xBounds.x + this.buffer.x;
		}
		else if (this.myTransform.position.x > this.xBounds.y - this.buffer.x)
		{
			x = this.xBounds.y - this.buffer.x;
		}
		if (this.myTransform.position.y < this.yBounds.x + this.buffer.y)
		{
			y = this.yBounds.x + this.buffer.y;
		}
		else if (this.myTransform.position.y > this.yBounds.y - this.buffer.y)
		{
			y = this.yBounds.y - this.buffer.y;
		}
		if (this.myTransform.position.z < this.zBounds.x + this.buffer.z)
		{
			z = this.zBounds.x + this.buffer.z;
		}
		else if (this.myTransform.position.z > this.zBounds.y - this.buffer.z)
		{
			z = this.zBounds.y - this.buffer.z;
		}
		this.myTransform.position = new Vector3(x, y, z);
	}

	public void OnDrawGizmos()
	{
		Vector3 center = Vector3.zero;
		// The centre is the midpoint of each bound pair; for example, xBounds (2, 8) gives centre
		// x 5 and width 6.
		float halfX = (this.xBounds.y - this.xBounds.x) / 2f;
		float halfY = (this.yBounds.y - this.yBounds.x) / 2f;
		float halfZ = (this.zBounds.y - this.zBounds.x) / 2f;
		center.x = this.xBounds.x + halfX;
		center.y = this.yBounds.x + halfY;
		center.z = this.zBounds.x + halfZ;
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireCube(center, new Vector3(halfX * 2f, halfY * 2f, halfZ * 2f));
	}

	public Vector2 xBounds = Vector2.zero;

	public Vector2 yBounds = Vector2.zero;

	public Vector2 zBounds = Vector2.zero;

	public Vector3 buffer = Vector3.zero;
}
