/*
 * Lets trigger events update every AbstractTriggerCondition on the same GameObject before the
 * event fires.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public class BaseTriggerEvent : BaseEvent
	{
		protected void NotifyThenActivate(Collider other, bool toggle)
		{
			// Runs the condition updates before ActivateEvent, so they are already applied when
			// the event fires.
			NotifyConditions(other, toggle);
			ActivateEvent(other);
		}
		
		protected void NotifyConditions(Collider other, bool toggle)
		{  
			AbstractTriggerCondition[] conditions = GetComponents<AbstractTriggerCondition>();
			foreach (AbstractTriggerCondition condition in conditions)
			{ 
				condition.OnTriggerCollision(other, toggle);
			}
		}
	}
}
