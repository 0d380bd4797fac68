/*
 * Fires this event when Unity reports a particle collision, and passes the other game object as
 * the event value.
 */
using UnityEngine;
using Galnenix;

	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Particle Collision")]
	[GalnenixLogicMenu("Event/Particle Collision")]
	public class OnParticleCollisionEvent : BaseEvent
	{
		public void OnParticleCollision(GameObject other)
		{
			ActivateEvent(other);
		}
	}
