using UnityEngine;

/// <summary>
/// This script toggles a check state each time DoAction is called.
/// </summary>

public class CheckboxAction : BaseAction
{
	/// <summary>
	/// The starting value of the checkbox.
	/// </summary>
	public bool startingValue;

	/// <summary>
	/// The active flag.
	/// </summary>
	private bool active;

	/// <summary>
	/// The event invoked on check state change.
	/// </summary>
	public StandardDelegates.BoolDelegate onCheckChange;

	/// <summary>
	/// Set the starting value.
	/// </summary>
	public void Start()
	{
		//Set starting value.
		active = startingValue;

		//Invoke change.
		if(onCheckChange != null)
			onCheckChange(active);
	}

	/// <summary>
	/// Gets a value indicating whether this <see cref="CheckboxAction"/> is active.
	/// </summary>
	/// <value><c>true</c> if is active; otherwise, <c>false</c>.</value>
	public bool isActive { get { return active; }}
	
	/// <summary>
	/// Change some properties and do an action.
	/// </summary>
	public override void DoAction ()
	{
		//Toggle our check state.
		active = !active;

		//Invoke change.
		if(onCheckChange != null)
			onCheckChange(active);
	}
}
