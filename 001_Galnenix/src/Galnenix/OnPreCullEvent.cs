using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Called before the camera culls the scene. Culling determines which objects are visible to the camera.
	/// </summary>
	[GalnenixLogicMenu("Event/Render/Pre Cull")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Render/Pre Cull")]
	public class OnPreCullEvent : BaseEvent 
	{
		/// <summary>
		/// Only sent to scripts on a Camera object, so this component must sit on a camera to fire.
		/// </summary>
		public void OnPreCull()
		{
			ActivateEvent(null);
		}
	}
}
