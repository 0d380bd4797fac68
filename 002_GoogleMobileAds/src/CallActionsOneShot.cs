/*
 * One-shot version of the caller pattern. Do forwards to Call, which checks restrictions, invokes
 * the named method, runs the actions and the callback, then latches done if doOnce is set.
 */
using UnityEngine;

public class CallActionsOneShot : OneShotBase 
{
	public string method = string.Empty;
	
	public bool resetOnEnable = true;
	
	public BaseAction[] actionsToCall;
	public GameObject invokeMethodOnMonosOn;
	
	public StandardDelegates.BlankDelegate onCallCallback;
	
	public BaseRestriction[] restrictions;
	
	public bool doOnce;

	#region virtual methods
	public virtual void OnEnable()
	{
		// done isn't declared here, so it comes from OneShotBase; with resetOnEnable it is cleared
		// on each enable.
		if(resetOnEnable)
			done = false;
	}
	public virtual void Call()
	{
		if(!done)
		{
			// A veto returns early without setting done, so a vetoed doOnce call can still succeed
			// later.
			foreach(BaseRestriction r in restrictions)
			{
				if(r.IsRestricted())
					return;
			}
			if(method != string.Empty && invokeMethodOnMonosOn != null)
			{
				foreach(MonoBehaviour b in invokeMethodOnMonosOn.GetComponents<MonoBehaviour>())
				{
					b.Invoke(method, 0.0f);
				}
			}
			foreach(BaseAction a in actionsToCall)
			{
				if(a != null)
					a.DoAction();
			}
			if(onCallCallback != null)
				onCallCallback();
			if(doOnce)
				done = true;
		}
	}
	#endregion

	#region inherits
	public override void Do ()
	{
		Call();
	}
	#endregion
}
