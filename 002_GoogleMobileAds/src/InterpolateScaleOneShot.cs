/*
 * Resizes a transform's localScale from fromVector to toVector over overTime seconds once the base
 * delay fires, then removes itself after t passes 1.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Interpolate Scale")]
public class InterpolateScaleOneShot : OneShotBase
{
	public Transform target;
	public Vector3 fromVector = Vector3.zero;
	public Vector3 toVector = Vector3.zero;
	public float overTime = 1.0f;
	public bool inLocalSpace = true;
	public InterpolationMethod method = InterpolationMethod.SmoothStep;
	
	private float itimer;
	
	public InterpolateScaleOneShot( float p_shootAfter ) : base()
	{
		shootAfter = p_shootAfter;
	}
	
	public void Setup(Transform p_target, Vector3 p_from, Vector3 p_to, float p_overT = 1.0f, InterpolationMethod m = InterpolationMethod.SmoothStep)
	{
		target = p_target;
		fromVector = p_from;
		toVector = p_to;
		overTime = p_overT;
		method = m;
		// Clearing destroyOnDo keeps the component after Do so the scaling continues frame by
		// frame.
		destroyOnDo = false;
	}
	
	override public void Update()
	{
		base.Update();
		
		if(done)
		{
			itimer += Time.deltaTime;
			
			// For example, 0.5 s into a 2 s scale gives t = 0.25, which is passed to Mathfx as is.
			float t = itimer / overTime;
			Vector3 newScale = Mathfx.InterpolateVector3(fromVector, toVector, t, method);
			
			target.localScale = newScale;
			
			if(t > 1.0f)
			{
				Destroy(this);
			}
		}
	}
}
