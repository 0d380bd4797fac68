using System.Collections;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Is called once per frame for every collider/rigidbody that is touching rigidbody/collider.
	/// </summary>
	[GalnenixLogicMenu("Event/Collision/Collision Stay")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Collision/Collision Stay")]
	public class OnCollisionStayEvent : BaseEvent
	{
		/// <summary>
		/// Unity accepts a coroutine as a collision handler; the event fires at once and the single
		/// yield ends it next frame.
		/// </summary>
		public IEnumerator OnCollisionStay(Collision collision)
		{
			// Passes the collision so listeners can read contact details.
			ActivateEvent(collision);
			yield return null;
		}
	}
}
