/*
 * Fires this event once per frame in LateUpdate, after all Update calls.
 */
using UnityEngine;
using Galnenix;

	internal class VisibleLateUpdateEvent : AbstractVisibleEvent
	{
		public void LateUpdate()
		{
			ActivateEvent();
		}
	}
