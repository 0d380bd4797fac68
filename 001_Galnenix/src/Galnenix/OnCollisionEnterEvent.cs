using System.Collections;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Is called when this collider/rigidbody has begun touching another rigidbody/collider.
	/// </summary>
	[GalnenixLogicMenu("Event/Collision/Collision Enter")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Collision/Collision Enter")]
	public class OnCollisionEnterEvent : BaseEvent
	{
		/// <summary>
		/// Coroutine handler; the event fires immediately and the yield only ends it.
		/// </summary>
		public IEnumerator OnCollisionEnter(Collision collision)
		{
			ActivateEvent(collision);
			yield return null;
		}
	}
}
