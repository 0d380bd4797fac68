using UnityEngine;

/// <summary>
/// Base for events that are only enabled while visible
/// </summary>
public abstract class AbstractVisibleEvent : BaseEvent
{
	/// <summary>
	/// Without a Renderer on the object, the visibility check throws.
	/// </summary>
	public void Start()
	{
		base.Start();
		// Starts disabled if the object is off-screen, so per-frame events do not fire until it
		// becomes visible.
		if (!GetComponent<Renderer>().isVisible)
		{
			enabled = false;
		}
	}

	public void OnBecameVisible()
	{
		enabled = true;
	}

	/// <summary>
	/// These Unity callbacks flip enabled, which stops the subclass's update messages.
	/// </summary>
	public void OnBecameInvisible()
	{
		enabled = false;
	}
}
