using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// This function is called after all regular rendering is done.
	/// </summary>
	[GalnenixLogicMenu("Event/Render/Render Object")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Render/Render Object")]
	public class OnRenderObjectEvent : BaseEvent 
	{
		/// <summary>
		/// Unity calls this after regular rendering for each camera, so it can fire several times
		/// per frame.
		/// </summary>
		public void OnRenderObject()
		{
			ActivateEvent(null);
		}
	}
}
