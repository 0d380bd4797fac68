/*
 * Adds up time on each Update until it exceeds shootAfter, then calls the overridable Do once,
 * marks done and, by default, removes itself.
 */
using UnityEngine;

public class OneShotBase : MonoBehave
{
	public float shootAfter = 0f;
	protected float timer;
	protected bool done;
	
	public bool destroyOnDo = true;
	
	public OneShotBase() : base()
	{
	}
	
	virtual public void Update()
	{
		if(done) return;
		
		timer += deltaTime;
		if( timer > shootAfter )
		{
			Do();
			done = true;
			
			if(destroyOnDo) Destroy(this);
		}
	}
	
	virtual public void Do()
	{
	}
}
