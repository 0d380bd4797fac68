using System.Collections;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Is called when this collider/rigidbody has stopped touching another rigidbody/collider.
	/// </summary>
	[GalnenixLogicMenu("Event/Collision/Collision Exit")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Collision/Collision Exit")]
	public class OnCollisionExitEvent : BaseEvent
	{
		/// <summary>
		/// Coroutine handler; the event fires immediately and the yield only ends it.
		/// </summary>
		public IEnumerator OnCollisionExit(Collision collision)
		{
			ActivateEvent(collision);
			yield return null;
		}
	}
}
