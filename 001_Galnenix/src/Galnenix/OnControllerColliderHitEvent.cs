using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// OnControllerColliderHit is called when the controller hits a collider while performing a Move.
	/// </summary>
	[GalnenixLogicMenu("Event/Collision/Controller Collider Hit")]
	[RequireComponent(typeof(CharacterController))]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Collision/Controller Collider Hit")]
	public class OnControllerColliderHitEvent : BaseEvent
	{
		/// <summary>
		/// RequireComponent ensures a CharacterController exists; the hit data is not passed on.
		/// </summary>
		public void OnControllerColliderHit(ControllerColliderHit hit)
		{
			ActivateEvent(null);
		}
	}
}
