/*
 * Moves a transform from fromVector to toVector over overTime seconds after the base delay, in
 * local or world space, then removes itself. Setup supplies the target and clears destroyOnDo so
 * the move outlives Do.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Interpolate Position")]
public class InterpolatePositionOneShot : OneShotBase
{
	public Transform target;
	public Vector3 fromVector = Vector3.zero;
	public Vector3 toVector = Vector3.zero;
	public float overTime = 1.0f;
	public bool inLocalSpace = true;
	public InterpolationMethod method = InterpolationMethod.SmoothStep;
	
	private float itimer;
	
	public InterpolatePositionOneShot( float p_shootAfter ) : base()
	{
		shootAfter = p_shootAfter;
	}
	
	public void Setup(Transform p_target, Vector3 p_from, Vector3 p_to, float p_overT = 1.0f, bool p_local = true, InterpolationMethod m = InterpolationMethod.SmoothStep)
	{
		target = p_target;
		fromVector = p_from;
		toVector = p_to;
		overTime = p_overT;
		inLocalSpace = p_local;
		method = m;
		destroyOnDo = false;
	}
	
	/// <summary>
	/// Offset from the target's current position to toVector, with the position read in the space
	/// that inLocalSpace selects.
	/// </summary>
	public Vector3 GetDeltaToTarget()
	{
		Vector3 fromLocalPos = inLocalSpace ? target.localPosition : target.position;
		return toVector - fromLocalPos;
	}
	
	override public void Update()
	{
		base.Update();
		
		if(done)
		{
			itimer += Time.deltaTime;
			
			float t = itimer / overTime;
			
			// From t = 1 on, the position is set exactly to toVector instead of being
			// interpolated.
			Vector3 newPos = toVector;
			if(t < 1.0f)
			{
				newPos = Mathfx.InterpolateVector3(fromVector, toVector, t, method);
			}
			
			if(inLocalSpace) target.localPosition = newPos;
			else target.position = newPos;
			
			// At exactly t = 1 the final position is written, but removal waits until a later
			// frame.
			if(t > 1.0f)
			{
				Destroy(this);
			}
		}
	}
}
