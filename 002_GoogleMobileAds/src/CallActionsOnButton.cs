/*
 * Subscribes Call to one of the button's events (down, up or action), chosen by onAction, and
 * unsubscribes when disabled.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Button")]
public class CallActionsOnButton : BaseCallActions 
{
	public enum EButtonAction
	{
		OnDo,
		OnUp,
		OnDown,
	}

	public ButtonPointInput myButton;
	public EButtonAction onAction;

	#region inherited
	/// <summary>
	/// In the editor, Reset fills myButton from this object.
	/// </summary>
	public void Reset()
	{
		if(myButton == null)
			myButton = GetComponent<ButtonPointInput>();
	}
	public override void OnEnable ()
	{
		base.OnEnable ();
		if(resetOnEnable)
			done = false;
		if(myButton == null)
		{
			myButton = GetComponent<ButtonPointInput>();
		}
		// Exactly one handler is attached per enable, matching onAction.
		if(myButton != null)
		{
			if(onAction == EButtonAction.OnDown)
			{
				myButton.OnButtonDown += OnDown;
			}
			else if(onAction == EButtonAction.OnUp)
			{
				myButton.OnButtonUp += OnUp;
			}
			else if(onAction == EButtonAction.OnDo)
			{
				myButton.OnAction += OnDo;
			}
		}
		else
		{
			Debug.LogError("No ButtonPointInput on : " + name);
		}
	}
	public void OnDisable()
	{
		// The handler removed is picked from the current onAction. The pair only balances if
		// onAction is the same as when OnEnable subscribed.
		if(myButton != null)
		{
			if(onAction == EButtonAction.OnDown)
			{
				myButton.OnButtonDown -= OnDown;
			}
			else if(onAction == EButtonAction.OnUp)
			{
				myButton.OnButtonUp -= OnUp;
			}
			else if(onAction == EButtonAction.OnDo)
			{
				myButton.OnAction -= OnDo;
			}
		}
	}
	#endregion
	
	#region button handlers
	/// <summary>
	/// Each handler just forwards to Call, so restrictions and doOnce apply to every button event.
	/// </summary>
	public void OnDown()
	{
		Call();
	}
	public void OnUp()
	{
		Call();
	}
	public void OnDo()
	{
		Call();
	}
	#endregion
}
