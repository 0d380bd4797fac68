/*
 * Accumulates time each frame and calls the actions once more than timeAfter seconds have passed.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/In Time")]
public class CallActionsInTime : BaseCallActions 
{
	public float timeAfter = 5.0f;
	protected float totalTime = 0;
	public bool resetTimeOnCall;

	#region virtual methods
	public override void OnEnable()
	{
		if(resetOnEnable)
			totalTime = 0;
		base.OnEnable();
	}
	public virtual void Update()
	{
		totalTime += deltaTime;
		if(totalTime > timeAfter)
		{
			// Without resetTimeOnCall, Call is attempted on every frame after the threshold; only
			// doOnce or a restriction stops the repeats.
			Call();
			if(resetTimeOnCall)
				totalTime = 0;
		}
	}
	#endregion
}
