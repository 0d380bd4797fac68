/*
 * Each frame, adds a velocity change to each tracked rigidbody along the line from this object
 * toward directionTarget. For every body, Mathfx.NearestPointStrict returns a point for the
 * segment that runs farDistance along that line. The force points from this object to that point,
 * and the point's distance sets its size: full inside nearDistance, then fading smoothly to zero
 * at farDistance. reverseEffect flips the force, and Clamp zeroes the chosen axes. Overriding
 * Start keeps the base cleanup running.
 */
using UnityEngine;

[AddComponentMenu ("Unity Boost/Forces/Directional Force")]
public class DirectedForce : RigidbodiesInTrigger
{	
	public float farDistance = 10;
	public float nearDistance = 0;
	public float strength = 10;
	public Transform directionTarget;
	public bool reverseEffect = false;
	public StandardSerializables.VectorBoolean clamp = new StandardSerializables.VectorBoolean (false, false, false);
	public float gizmoSize = 1;
	
	protected Transform myTransform;
	
	public Vector3 Clamp(Vector3 offset)
	{
		if(clamp.x)
			offset.x = 0;
		if(clamp.y)
			offset.y = 0;
		if(clamp.z)
			offset.z = 0;
		
		return offset;
	}
	
	public override void Start()
	{
		base.Start();
		myTransform = transform;
	}
	
	void Update ()
	{
		foreach(Rigidbody body in bodiesInRange)
		{
			// The direction is recomputed for each body on every frame, so moving directionTarget
			// changes the force at once.
			Vector3 fixedForwards = (directionTarget.position - myTransform.position).normalized;
			Vector3 point = Mathfx.NearestPointStrict(myTransform.position, myTransform.position + fixedForwards*farDistance, body.transform.position);
			Vector3 forceVector = point - myTransform.position; 
			float distance = forceVector.magnitude;
			forceVector.Normalize();
			if(distance < nearDistance)
			{
				forceVector *= strength;
				forceVector = Clamp (forceVector);
				if(reverseEffect)
					forceVector = -forceVector;
				body.GetComponent<Rigidbody>().velocity += forceVector*Time.deltaTime;
			}
			else
			{
				distance -= nearDistance;
				float distanceFix = farDistance - nearDistance;
				float distanceRatio = distance/distanceFix;
				// Example: with near 0, far 10 and the point 2.5 away, the ratio is 0.25,
				// SmoothStep gives 10 × 0.84375 ≈ 8.44.
				float newStrength = Mathf.SmoothStep (strength, 0, distanceRatio);
				forceVector *= newStrength;
				forceVector = Clamp (forceVector);
				if(reverseEffect)
					forceVector = -forceVector;
				body.GetComponent<Rigidbody>().velocity += forceVector*Time.deltaTime;
			}
		}
	}
	
	public void OnDrawGizmos()
	{
		if(directionTarget == null) return;
		
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position, gizmoSize);
		
		Vector3 farPoint = ((directionTarget.position - transform.position).normalized * farDistance) + transform.position;
		Gizmos.DrawWireSphere(farPoint, gizmoSize);
		
		Vector3 nearPoint = ((directionTarget.position - transform.position).normalized * nearDistance) + transform.position;
		
		// The yellow line spans the fading range and the cyan line spans the full-strength range.
		Gizmos.DrawLine(nearPoint, farPoint);
		
		Gizmos.color = Color.cyan;
		Gizmos.DrawLine(transform.position, nearPoint);
		Gizmos.DrawWireSphere(nearPoint, gizmoSize);
	}
}
