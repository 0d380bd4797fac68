/*
 * Calls the actions when a collider whose tag exactly matches triggerTag enters, stays in or
 * leaves this trigger, chosen by trigger.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/_Callers/On Trigger")]
public class CallActionsOnTrigger : BaseCallActions 
{
	public enum ETriggerTrigger
	{
		enter,
		stay,
		exit,
	}
	public string triggerTag = string.Empty;
	
	public ETriggerTrigger trigger;

	#region virtual methods
	public virtual void OnTriggerEnter(Collider col)
	{
		if(triggerTag == col.tag && trigger == ETriggerTrigger.enter)
		{
			Call();
		}
	}
	public virtual void OnTriggerStay(Collider col)
	{
		// Stay fires on each physics step while the collider overlaps, so repeated calls are
		// expected unless doOnce is set.
		if(triggerTag == col.tag && trigger == ETriggerTrigger.stay)
		{
			Call();
		}
	}
	public virtual void OnTriggerExit(Collider col)
	{
		if(triggerTag == col.tag && trigger == ETriggerTrigger.exit)
		{
			Call ();
		}
	}
	#endregion
}
