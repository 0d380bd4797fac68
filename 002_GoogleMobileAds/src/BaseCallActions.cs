/*
 * Shared caller logic that each CallActions trigger builds on. Call first asks every restriction,
 * and any single veto aborts the whole call without marking it done. It then invokes the named
 * method on each MonoBehaviour of a GameObject, runs each action, fires the callback, and finally
 * latches done when doOnce is set.
 */
using UnityEngine;

public class BaseCallActions : MonoBehave 
{
	public string method = string.Empty;
	
	public bool resetOnEnable = true;
	
	public BaseAction[] actionsToCall;
	public GameObject invokeMethodOnMonosOn;
	
	public StandardDelegates.BlankDelegate onCallCallback;
	
	public BaseRestriction[] restrictions;
	
	public bool doOnce;
	protected bool done;

	#region virtual methods
	public virtual void OnEnable()
	{
		// With resetOnEnable, a doOnce caller can fire again after each re-enable.
		if(resetOnEnable)
			done = false;
	}
	public virtual void Call()
	{
		if(!done)
		{
			foreach(BaseRestriction r in restrictions)
			{
				if(r.IsRestricted())
					return;
			}
			if(method != string.Empty && invokeMethodOnMonosOn != null)
			{
				foreach(MonoBehaviour b in invokeMethodOnMonosOn.GetComponents<MonoBehaviour>())
				{
					// Sent with zero delay through Invoke to every MonoBehaviour on the object,
					// not called directly.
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
}
