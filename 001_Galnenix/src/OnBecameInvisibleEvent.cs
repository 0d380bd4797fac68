/*
 * Calls ActivateEvent each time Unity reports that this object's renderer is no longer visible to
 * any camera.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Render/Became Invisible")]
[GalnenixLogicMenu("Event/Render/Became Invisible")]
public class OnBecameInvisibleEvent : BaseEvent
{
	#region Public Methods

	public void OnBecameInvisible()
	{
		ActivateEvent();
	}

	#endregion Public Methods
}
