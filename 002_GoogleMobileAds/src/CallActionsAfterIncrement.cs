/*
 * Calls the actions once Increment has been called callAfterAmount times, with Decrement able to
 * count back.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/After Increment")]
public class CallActionsAfterIncrement : BaseCallActions 
{
	public int callAfterAmount = 1;
	public bool resetCounterOnCall = true;
	public bool allowNegative = true;

	protected int amount;
	
	#region virtual methods
	public override void OnEnable()
	{
		// Resets the counter before base.OnEnable resets done.
		if(resetOnEnable)
			amount = 0;
		base.OnEnable ();
	}

	public virtual void Increment()
	{
		amount++;
		// With callAfterAmount 3, the third Increment calls. Without resetCounterOnCall, every
		// later Increment calls again.
		if(amount >= callAfterAmount)
		{
			if(resetCounterOnCall)
				amount = 0;
			Call();
		}
	}
	public virtual void Decrement()
	{
		amount--;
		if(!allowNegative)
		{
			if(amount < 0)
				amount = 0;
		}
	}
	#endregion
}
