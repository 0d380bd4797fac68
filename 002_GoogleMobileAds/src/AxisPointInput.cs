using UnityEngine;

[AddComponentMenu("Unity Boost/Input/UI/Axis")]
public class AxisPointInput : MonoBehaviour
{
	#region Variables
	
	// axis options
	public enum EAxis{ x, y, both, }
	
	// our reciever
	public PointInputRayReciever rayReciever = null;
	
	public event StandardDelegates.Vector2Delegate eventListenersOnMovement = null;
	public event StandardDelegates.Vector2Delegate eventListenersOnMovementNonstandard = null;
	public event StandardDelegates.Vector2Delegate eventListenersOnRelease = null;
	
	bool axisActive = false;
	
	// option to update movement for this axis, default is true
	// false is useful if we want listeners to know about position change in the sprite, but we do not want to move the travel because of an animation going on, or other object moving it
	// the movement
	public bool updateMovement = true;
	
	// this value will move the object while pressed, but revert back to orignal when the press is let go
	public Vector3 moveWhilePressed = Vector3.zero;
	
	// viewport positions of the press and of the last notified movement
	Vector3 startViewport = Vector3.zero;
	Vector3 lastNotifiedViewport = Vector3.zero;
	
	// the offset the press has applied, taken back once
	Vector3 pressOffset = Vector3.zero;
	
	#endregion
	
	#region Functions
	
	public virtual void SendEventsMove(Vector2 t)
	{
		if(eventListenersOnMovement != null)
		{
			eventListenersOnMovement(t);
		}
	}
	
	public virtual void SendEventsMoveNonstandard(Vector2 t)
	{
		if(eventListenersOnMovementNonstandard != null)
		{
			eventListenersOnMovementNonstandard(t);
		}
	}
	
	public virtual void SendEventsRelease(Vector2 t)
	{
		if(eventListenersOnRelease != null)
		{
			eventListenersOnRelease(t);
		}
	}
	
	// called at design time, or when script is attached
	public virtual void Reset()
	{
		rayReciever = GetComponent<PointInputRayReciever>();
	}
	
	// **************************************************
	// delegate methods
	// **************************************************
	
	public void OnEnable()
	{
		// make sure we have a reciever, and if we do, add delegation to it
		if(rayReciever == null)
		{
			rayReciever = GetComponent<PointInputRayReciever>();
			if(rayReciever == null)
			{
				Debug.LogWarning("No Reciever for : " + gameObject.name);
			}
		}
		
		if(rayReciever != null)
		{
			rayReciever.onInputEvent += OnPointInputEvent;
		}
	}
	
	public virtual void OnDisable()
	{
		if(rayReciever != null)
		{
			rayReciever.onInputEvent -= OnPointInputEvent;
		}
	}

	int touchID = -1;
	
	// our reciever sends us information on input, this puts it to use
	protected virtual void OnPointInputEvent(EPointInputEvent pointEvent, InputPointInfo info, RaycastHit hit, PointInputRayReciever.InputBegun input)
	{
		if(info.cameraOrigin == null)
		{
			// Returning here skips translating back, so moveWhilePressed can remain applied.
			Debug.LogWarning("camera has been destroy during movement");
			return;
		}
		
		if(pointEvent == EPointInputEvent.pressed)
		{
			// Only the first press claims the axis. Other ids are ignored until release or cancel.
			if(axisActive == true)
			{
				return;
			}
			
			// grab this ID
			touchID = info.inputID;
			
			// set axis flag
			axisActive = true;
			
			// set starting lastFramePosition
			var viewport = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
			startViewport = viewport;
			lastNotifiedViewport = viewport;
			
			// move based on what we want
			pressOffset = moveWhilePressed;
			transform.Translate(pressOffset);
		}
		
		// this occurs when the touch is held out of our way, but still in the middle of our hit range
		else if(pointEvent == EPointInputEvent.held)
		{
			// check for ids
			if(info.inputID != touchID)
			{
				return;
			}
			
			// find movement
			var viewport = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
			var movement = viewport -lastNotifiedViewport;
			
			// Moves of 0.001 viewport units or less are not sent. The baseline is not updated, so
			// small steps add up until they pass the threshold.
			if(movement.magnitude > 0.001f)
			{
				OnMove(new Vector2(movement.x, movement.y));
				lastNotifiedViewport = viewport;
			}
		}
			
		else if(pointEvent == EPointInputEvent.canceled)
		{
			// check for ids
			if(info.inputID != touchID)
			{
				return;
			}
			
			axisActive = false;
			transform.Translate(-pressOffset);
			pressOffset = Vector3.zero;
		}

		// when we let go of the touch, send the total movement
		else if(pointEvent == EPointInputEvent.released)
		{
			// check for ids
			if(info.inputID != touchID)
			{
				return;
			}
			
			axisActive = false;
		
			// find movement
			var totalMovement = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint) -startViewport;
			OnRelease(new Vector2(totalMovement.x, totalMovement.y));
			transform.Translate(-pressOffset);
			pressOffset = Vector3.zero;
		}
		
		else if(pointEvent == EPointInputEvent.castStopped)
		{
			// check for ids
			if(info.inputID != touchID)
			{
				return;
			}
			
			// The baseline is reset so the next held step does not include the jump made while the
			// cast was stopped.
			lastNotifiedViewport = info.cameraOrigin.ScreenToViewportPoint(info.inputPoint);
			 
		transform.Translate(-pressOffset);
			pressOffset = Vector3.zero;
		}
	}
	
	protected virtual void OnMove(Vector2 val)
	{
		if(updateMovement)
		{
			SendEventsMove(val);
		}
	}
	
	protected virtual void OnRelease(Vector2 val)
	{
		if(updateMovement)
		{
			SendEventsRelease(val);
		}
	}
	
	public void OnDrawGizmos()
	{
	}

	#endregion
}
