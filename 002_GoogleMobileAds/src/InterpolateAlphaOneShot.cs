/*
 * Fades a renderer's material alpha from fromAlpha to toAlpha over overTime seconds, starting once
 * the base delay fires, then removes itself.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/One Shot/Interpolate Alpha")]
public class InterpolateAlphaOneShot : OneShotBase
{
	public Renderer target;
	public float fromAlpha = 1.0f;
	public float toAlpha = 0f;
	public float overTime = 1.0f;
	public InterpolationMethod method = InterpolationMethod.SmoothStep;
	
	private float itimer;
	
	public InterpolateAlphaOneShot( float p_shootAfter ) : base()
	{
		shootAfter = p_shootAfter;
	}
	
	public void Setup(Renderer p_target, float p_from, float p_to, float p_overT = 1.0f, InterpolationMethod m = InterpolationMethod.SmoothStep)
	{
		target = p_target;
		fromAlpha = p_from;
		toAlpha = p_to;
		overTime = p_overT;
		method = m;
		// Keeps the component alive after Do so Update can carry the fade on over later frames.
		destroyOnDo = false;
		
		// The starting alpha is applied at once, so the object shows fromAlpha during the delay.
		Color c = target.material.color;
		c.a = fromAlpha;
		target.material.color = c;
	}
	
	override public void Update()
	{
		base.Update();
		
		if(done)
		{
			itimer += deltaTime;
			
			// For example, 0.5 s into a 2 s fade gives t = 0.25; at t of 1 or more the alpha snaps
			// to toAlpha.
			float t = itimer / overTime;
			
			float newAlpha = toAlpha;
			if(t < 1.0f)
			{
				newAlpha = Mathfx.Interpolate(fromAlpha, toAlpha, t, method);
			}
			
			Color c = target.material.color;
			c.a = newAlpha;
			target.material.color = c;
			
			if(t > 1.0f)
			{
				Destroy(this);
			}
		}
	}
}
