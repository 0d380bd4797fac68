/*
 * Calls ActivateEvent from Unity's OnPreRender message, which Unity sends to scripts on a camera
 * before it renders.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Event/Render/Pre Render")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Render/Pre Render")]
public class OnPreRenderEvent : BaseEvent
{
	#region Public Methods

	public void OnPreRender()
	{
		ActivateEvent();
	}

	#endregion Public Methods
}
