using UnityEngine;

/// <summary>
/// Fixed Update Event while visible
/// </summary>
public class VisibleFixedUpdateEvent : AbstractVisibleEvent
{
	#region Public Methods

	/// <summary>
	/// Unity does not send FixedUpdate to a disabled component, so this only fires while visible.
	/// </summary>
	public void FixedUpdate()
	{
		ActivateEvent();
	}

	#endregion Public Methods
}
