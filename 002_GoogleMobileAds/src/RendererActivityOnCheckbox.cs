using UnityEngine;

/// <summary>
/// This script sets a renderer active or not active according to a checkbox specified.
/// </summary>

public class RendererActivityOnCheckbox : MonoBehaviour
{
	/// <summary>
	/// Subscription happens in OnEnable, so this must be set before enabling. Changing it while
	/// enabled leaves the handler on the old checkbox.
	/// </summary>
	public CheckboxAction myCheckbox;
	public Renderer myRenderer;

	/// <summary>
	/// Find references on component add.
	/// </summary>
	public void Reset()
	{
		if(myCheckbox == null)
			myCheckbox = GetComponent<CheckboxAction>();
		if(myRenderer == null)
			myRenderer = GetComponent<Renderer>();
	}

	/// <summary>
	/// Register with the delegate.
	/// </summary>
	public void OnEnable()
	{
		//Don't bother with null checkboxes.
		if(myCheckbox == null)
			return;

		//Register with the delegate.
		myCheckbox.onCheckChange += Change;
	}

	/// <summary>
	/// Unregister from the delegate.
	/// </summary>
	public void OnDisable()
	{
		//Don't bother with null checkboxes.
		if(myCheckbox == null)
			return;
		
		//Unregister with the delegate.
		myCheckbox.onCheckChange -= Change;
	}

	/// <summary>
	/// Respond to the delegate.
	/// </summary>
	/// <param name="isChecked">If set to <c>true</c> isChecked.</param>
	public void Change(bool isChecked)
	{
		// CheckboxAction raises its starting value in Start. If this is subscribed by then, the
		// renderer matches startingValue from the first frame.
		if(myRenderer != null)
			myRenderer.enabled = isChecked;
	}
}
