/*
 * Places this object on the line between target1 and target2 at the fraction amountBetween, once
 * in Start and then every frame while moveOnUpdate is set. The clamp flags hold chosen axes at
 * their current value, so the object can, for example, follow the pair only horizontally.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Set Between Transforms") ]
public class MoveInbetween : MonoBehaviour
{
	private void Start()
	{
		this.myTransform = this.transform;
		this.Move();
	}

	private void Update()
	{
		if (this.moveOnUpdate)
		{
			this.Move();
		}
	}

	/// <summary>
	/// Input is clamped to 0..1 so the object never goes past either target; for example, 1.4
	/// becomes 1 and places the object on target2.
	/// </summary>
	public void Move(float val)
	{
		if (val < 0f)
		{
			val = 0f;
		}
		else if (val > 1f)
		{
			val = 1f;
		}
		this.amountBetween = val;
		this.Move();
	}

	public void Move()
	{
		// Move can be called from outside before Start has cached the transform.
		if (this.myTransform == null)
		{
			this.myTransform = this.transform;
		}
		// With targets at x 0 and 8 and amountBetween 0.25, x becomes 2; both targets must be
		// assigned.
		Vector3 newPosition = Vector3.Lerp(this.target1.position, this.target2.position, this.amountBetween);
		Vector3 position = this.myTransform.position;
		// Clamped axes keep the current coordinate instead of the interpolated one.
		if (this.clampX)
		{
			newPosition.x = position.x;
		}
		if (this.clampY)
		{
			newPosition.y = position.y;
		}
		if (this.clampZ)
		{
			newPosition.z = position.z;
		}
		this.myTransform.position = newPosition;
	}

	public Transform target1;

	public Transform target2;

	public float amountBetween = 0.5f;

	public bool moveOnUpdate = true;

	public bool clampX;

	public bool clampY;

	public bool clampZ;

	private Transform myTransform;
}
