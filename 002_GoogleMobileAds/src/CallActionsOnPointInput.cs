/*
 * Point-input version of the caller pattern, triggered through Do. It adds a minimum interval
 * between calls.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Point Input")]
public class CallActionsOnPointInput : BaseOnPointInput 
{
	public string method = string.Empty;
	
	public bool resetOnEnable = true;
	
	public BaseAction[] actionsToCall;
	public GameObject invokeMethodOnMonosOn;
	
	public StandardDelegates.BlankDelegate onCallCallback;
	
	public BaseRestriction[] restrictions;

	/// <summary>
	/// Seconds that must pass between successful calls. The timer starts at 0, so with the default
	/// -1 the first call always passes.
	/// </summary>
	public float minimumTimeBetweenCalls = -1.0f;
	private float timer;

	public bool doOnce;
	protected bool done;

	#region virtual methods
	public override void OnEnable()
	{
		// The base point-input OnEnable runs before done is cleared.
		base.OnEnable();
		if(resetOnEnable)
			done = false;
	}
	public virtual void Call()
	{
		if(!done)
		{
			// Example: with 0.5, a call resets the timer to 0, and the next one succeeds only once
			// Update has pushed the timer above 0.5. Calls vetoed by a restriction leave the timer
			// alone.
			if(timer > minimumTimeBetweenCalls)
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

				timer = 0.0f;
			}
		}
	}
	#endregion

	#region inherited
	/// <summary>
	/// Point input reaches the shared Call path here.
	/// </summary>
	protected override void Do()
	{
		Call();
	}
	public void Update()
	{
		timer += deltaTime;
	}
	#endregion
}
