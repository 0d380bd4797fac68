using UnityEngine;

/// <summary>
/// Mirrors ButtonPointInput events into down and hover state. Subclasses override the virtual
/// handlers to change visuals.
/// </summary>
public class OnButtonBase : MonoBehave
{
	// our target button
	public ButtonPointInput myButton = null;
	
	// button states
	protected bool isDown = false;
	protected bool isHovering = false;
	
	// transitioning
	protected bool isTransitioning = false;
	protected float transitionTimer = 0.0f;
	
	// should we alter those states at all?
	public bool changeOnPress = true;
	public bool changeOnHover = true;
	
	// Unity Methods
	
	public virtual void Reset()
	{
		if(myButton == null)
		{
			myButton = GetComponent<ButtonPointInput>();
		}
	}
	
	public virtual void Start()
	{
		if(changeOnHover == false && changeOnPress == false)
		{
			Debug.Log("button set to never change, possible developer error on : " + name);
		}
	}
	
	public virtual void OnEnable()
	{
		// see if we have a button
		if(myButton == null)
		{
			myButton = GetComponent<ButtonPointInput>();
		}
		
		// delegate onto it for states
		if(myButton != null)
		{
			// Subscribed in OnEnable and removed in OnDisable so handlers are not added twice
			// across enable cycles.
			myButton.OnButtonDown += OnDown;
			myButton.OnHover += MouseHover;
			myButton.OnButtonUp += OnUp;
			myButton.OnEndHover += EndMouseHover;
			myButton.OnAction += OnDo;
		}
	}
	
	public virtual void OnDisable()
	{
		if(myButton != null)
		{
			myButton.OnButtonDown -= OnDown;
			myButton.OnHover -= MouseHover;
			myButton.OnButtonUp -= OnUp;
			myButton.OnEndHover -= EndMouseHover;
			myButton.OnAction -= OnDo;
		}
	}
	
	public virtual void Update()
	{
		if(isDown == true)
		{
			OnHeld();
		}
	}
	// end uniy methods
	
	public void MouseHover()
	{
		// Hover is ignored while pressed, so the pressed look is not replaced.
		if(isDown == false)
		{
			OnHover();
		}
	}
	
	public void EndMouseHover()
	{
		// we cannot use a single environment since we want to get full release events for floating button presses
		if(isDown == false && isHovering == true)
		{
			OnEndHover();
		}
	}
		
	public virtual void OnDown()
	{
		isDown = true;
	}
	
	public virtual void OnUp()
	{
		isDown = false;
		isHovering = false;
	}
	
	public virtual void OnHeld()
	{
		
	}
	
	public virtual void OnHover()
	{
		isHovering = true;
	}
	
	public virtual void OnEndHover()
	{
		// This goes through the virtual OnUp, so subclasses revert their visuals on hover exit
		// too.
		OnUp();
		isHovering = false;
	}
	
	public virtual void OnDo()
	{
		
	}
}
