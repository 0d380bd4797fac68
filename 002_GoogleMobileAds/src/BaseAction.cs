/*
 * Base for actions that callers trigger through DoAction, plus an event that subclasses can raise
 * to notify listeners.
 */
using UnityEngine;

public class BaseAction : MonoBehaviour 
{
	public delegate void SingleEvent(System.Object o);	
	public event SingleEvent eventListeners;

	#region virtual methods
	public virtual void DoAction()
	{
		// Subclasses are expected to override this; reaching the base version only logs an error.
		Debug.LogError("base action being called on : " + name + " : why is this???");
	}
	public virtual void SendEvents()
	{
		// The parameterless overload passes null to listeners.
		if(eventListeners != null)
			eventListeners(null);
	}
	public void SendEvents(System.Object o)
	{
		if(eventListeners != null)
			eventListeners(o);
	}
	#endregion
}
