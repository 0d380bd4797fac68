using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Unity Boost/Input/UI/Button/Button Input")]
public class ButtonPointInput : MonoBehaviour
{
	#region Variables
	
	// our reciever
	public PointInputRayReciever rayReciever = null;
	
	// events
	public event StandardDelegates.BlankDelegate OnButtonDown;
	public event StandardDelegates.BlankDelegate OnHover;
	public event StandardDelegates.BlankDelegate OnButtonUp;
	public event StandardDelegates.BlankDelegate OnEndHover;
	public event StandardDelegates.BlankDelegate OnAction;
	
	// hold info
	protected float timeTillHeld = 0.0f;
	
	// on hold options
	public float timeTillHeldAction = 1.5f;
	public float minTimeBetweenHeldActions = 0.3f;
	public float decreaseAmountPerHold = 0.3f;
	public bool allowHolding = false;
	
	// UI script options
	public bool becomeUnpressedWhenHeldAway = true;
	public bool onlyDoWhenAllFingersReleased = true;
	
	// hold info
	protected bool isHeld = false;
	protected float holdTimer = 0.0f;
	
	// pressed
	protected bool isDown = false;
	
	#endregion
	
	#region Methods
	
	/// <summary>
	///	Called when in the Editor when attached, and if ever the reset command in the inspector is pressed.
	/// </summary>
	public virtual void Reset()
	{
		rayReciever = GetComponent<PointInputRayReciever>();
	}
	
	public virtual void OnEnable()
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
	
	[System.Serializable]
	protected class HoldingID
	{
		public HoldingID()
		{
			fingerID = -1;
			state = EPointInputEvent.canceled;
		}
		
		public HoldingID(int inputID, EPointInputEvent eventState)
		{
			fingerID = inputID;
			state = eventState;
		}

		public int fingerID = -1;
		public EPointInputEvent state = EPointInputEvent.canceled;
	}
	
	// to keep subsequent button presses from interfering with the downward action on the new press,
	// keep track of it all here within a list of fingers holding the button. any release, cancel, or
	// button hold away, removes it from the list. if the count goes back to zero, we do a regular
	// behavior, but if still positive, we do nothing
	protected List<HoldingID> fingersHolding = new List<HoldingID>();
	
	// returns the amount of fingers in the list marked with held state
	protected int AmountHolding()
	{
		int count = 0;
		foreach(HoldingID h in fingersHolding)
		{
			if(h.state == EPointInputEvent.held)
			{
				count++;
			}
		}
		return count;
	}
	
	// change a state or add a new state
	protected void ChangeState(int inputID, EPointInputEvent e)
	{
		// find existing input ID and adjust to this
		bool foundExisting = false;
		foreach(HoldingID h in fingersHolding)
		{
			if(h.fingerID == inputID)
			{
				h.state = e; foundExisting = true; break;
			}
		}
		
		if(!foundExisting)
		{
			// if not found, we need to add it as a new one
			fingersHolding.Add(new HoldingID(inputID, e));
		}
	}
	
	protected void AddHolding(int inputID)
	{
		// find existing input ID and adjust to this
		bool foundExisting = false;
		foreach(HoldingID h in fingersHolding)
		{
			if(h.fingerID == inputID)
			{
				h.state = EPointInputEvent.held; foundExisting = true; break;
			}
		}
		
		if(!foundExisting)
		{
			// if not found, we need to add it as a new one
			fingersHolding.Add(new HoldingID(inputID, EPointInputEvent.held));
		}
	}
	
	// our reciever sends us information on input, this puts it to use
	protected virtual void OnPointInputEvent(EPointInputEvent pointEvent, InputPointInfo info, RaycastHit hit, PointInputRayReciever.InputBegun input)
	{
		// button press
		if(pointEvent == EPointInputEvent.pressed)
		{
			// if we are starting a new finger entirely, send the event
			if(AmountHolding() == 0)
			{
				holdTimer = 0.0f;
				timeTillHeld = timeTillHeldAction;
				
				BecomePressed();
				isHeld = true;
			}
			
			ChangeState(info.inputID, EPointInputEvent.held);
		}
		
		// this occurs when the touch is held out of our way, but still in the middle of our hit range
		else if(pointEvent == EPointInputEvent.held)
		{
			if(AmountHolding() == 0)
			{
				BecomePressed();
				isHeld = true;
			}
			
			ChangeState(info.inputID, EPointInputEvent.held);
		}
			
		else if(pointEvent == EPointInputEvent.heldAway)
		{
			ChangeState(info.inputID, EPointInputEvent.released);
			
			// if we are letting go of the entire set, unpress, etc
			if(AmountHolding() == 0)
			{
				holdTimer = 0.0f;
				timeTillHeld = timeTillHeldAction;
				
				if(becomeUnpressedWhenHeldAway)
				{
					BecomeUnpressed();
				}
				
				isHeld = false;
			}
		}

		// release events
		else if(pointEvent == EPointInputEvent.released)
		{
			ChangeState(info.inputID, EPointInputEvent.released);
			
			// Do fires only when the last finger lets go, so several fingers produce one action.
			if(AmountHolding() == 0)
			{
				BecomeUnpressed();
				Do();
	
				isHeld = false;
			
				// clear out finger list
				fingersHolding.Clear();
			}
		}
		
		// canceled
		else if(pointEvent == EPointInputEvent.canceled)
		{
			// Cancel unpresses the button without calling Do.
			ChangeState(info.inputID, EPointInputEvent.released);
			
			if(AmountHolding() == 0)
			{
				BecomeUnpressed();
				isHeld = false;
				
				// clear out finger list
				fingersHolding.Clear();
			}
		}
		
		// mouse on
		else if(pointEvent == EPointInputEvent.mouseOver)
		{ 
			if(OnHover != null)
			{
				OnHover();
			}
		}
		
		// mouse off
		else if(pointEvent == EPointInputEvent.mouseExit)
		{ 
			if(OnEndHover != null)
			{
				OnEndHover();
			}
		}

		
	}
	
	// switch state
	public void BecomePressed()
	{
		// These guards make repeated presses or releases raise OnButtonDown or OnButtonUp only
		// once.
		if(isDown == true)
		{
			return;
		}
		
		if(OnButtonDown != null)
		{
			OnButtonDown();
		}
		
		isDown = true;
	}
	
	public void BecomeUnpressed()
	{
		if(isDown == false)
		{
			return;
		}
		
		if(OnButtonUp != null)
		{
			OnButtonUp();
		}
		
		isDown = false;
	}
	
	public void Update()
	{
		// check for hold actions
		// look for hold
		if(isHeld && allowHolding)
		{
			holdTimer += Time.deltaTime;
			// The delay between repeats shrinks by decreaseAmountPerHold and stops at the minimum.
			// With the defaults, the waits are 1.5, then 1.2, 0.9, 0.6, and then 0.3 from there
			// on.
			if(holdTimer > timeTillHeld)
			{
				timeTillHeld -= decreaseAmountPerHold;
				holdTimer = 0.0f;
				
				if(timeTillHeld < minTimeBetweenHeldActions)
				{
					timeTillHeld = minTimeBetweenHeldActions;
				}
				
				Do();
			}
		}
	}
	
	// this is used by other classes to call the do action
	public void CallDo()
	{
		Do();
	}
	
	protected virtual void Do()
	{
		if(OnAction != null)
		{
			OnAction();
		}
	}
	#endregion
}
