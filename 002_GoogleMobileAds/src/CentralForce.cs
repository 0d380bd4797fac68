/*
 * Pushes each tracked rigidbody away from this object every frame by adding to its velocity, or
 * pulls it inward when reverseEffect is set. The bodies come from the inherited trigger list.
 * Inside nearDistance the full strength applies, and beyond it the strength fades smoothly to zero
 * at farDistance. Clamp zeroes the chosen axes of the force before it is applied.
 */
using UnityEngine;

[AddComponentMenu ("Unity Boost/Forces/Radial Force")]
public class CentralForce : RigidbodiesInTrigger
{	
	public float farDistance = 10;
	public float nearDistance = 0;
	public float strength = 10;
	public bool reverseEffect = false;
	public StandardSerializables.VectorBoolean clamp = new StandardSerializables.VectorBoolean (false, false, false);
	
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
			Vector3 forceVector = body.transform.position - myTransform.position;
			float distance = forceVector.magnitude;
			forceVector.Normalize();
			if(distance < nearDistance)
			{
				forceVector *= strength;
				forceVector = Clamp (forceVector);
				if(reverseEffect)
					forceVector = -forceVector;
				// The force is added straight to velocity and scaled by frame time, so the body's
				// mass has no effect.
				body.GetComponent<Rigidbody>().velocity += forceVector*Time.deltaTime;
			}
			else
			{
				distance -= nearDistance;
				float distanceFix = farDistance - nearDistance;
				// Example: with near 2 and far 10, a body 6 away gives a ratio of (6-2)/8 = 0.5,
				// so SmoothStep yields half of strength. Ratios above 1 give zero.
				float distanceRatio = distance/distanceFix;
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
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position, farDistance);
		Gizmos.color = new Color(1,0.7f,0,1);
		Gizmos.DrawWireSphere(transform.position, nearDistance);
	}
}
