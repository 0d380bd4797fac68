using UnityEngine;

/// <summary>
/// A base class to deleget some events of the point reciever
/// eg OnClick, OnPress, OnRelease, OnMove etc.
/// </summary>
public class BaseOnPointInput : MonoBehave
{
	public PointInputRayReciever rayReciever;
	
	/// <summary>
	/// With the default, Do fires on release unless this is changed.
	/// </summary>
	public EPointInputEvent activationEvent = EPointInputEvent.released;
	
	public event StandardDelegates.BlankDelegate OnDo;
		
	public virtual void Reset()
	{
		rayReciever = GetComponent<PointInputRayReciever>();
	}
	
	public virtual void OnEnable()
	{
		if ( !rayReciever )
		{
			rayReciever = GetComponent<PointInputRayReciever>();
			
			if ( ! rayReciever )
			{
				Debug.LogWarning("No Reciever for : " + gameObject.name);	
			}
		}
		
		if ( rayReciever )
		{
			// Subscribing here and unsubscribing in OnDisable stops a disabled component from
			// being called and from subscribing twice on re-enable.
			rayReciever.onInputEvent += OnPointInputEvent;
		}
	}
	
	public virtual void OnDisable()
	{
		if (rayReciever)
		{
			rayReciever.onInputEvent -= OnPointInputEvent;
		}
	}
		
	/// <summary>
	/// Activated when a certain point input event has occured determined by the activation event variable.
	/// </summary>
	protected virtual void OnPointInputEvent(EPointInputEvent pointEvent, InputPointInfo info, RaycastHit hit, PointInputRayReciever.InputBegun input){
		
		if(pointEvent == activationEvent)
		{
			Do();
		}
	}
	
	/// <summary>
	/// The function to perform a click of some type, delegates the event to subscribers.
	/// </summary>
	protected virtual void Do()
	{
		// OnDo is null when there are no subscribers, and invoking it then would throw.
		if ( OnDo != null )
			OnDo();
	}
}
