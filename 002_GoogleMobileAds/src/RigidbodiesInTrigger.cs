/*
 * Tracks the rigidbodies whose colliders are inside this object's trigger, in a list that
 * subclasses read each frame. A trigger enter adds the body and a trigger exit removes it, when
 * the collider's tag matches triggerTag or always when that is "*ALL*". Starting three seconds
 * after Start, destroyed entries are purged every three seconds, so subclasses that override Start
 * must call base.Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class RigidbodiesInTrigger : MonoBehaviour
{
	public string triggerTag = "*ALL*";
	protected List<Rigidbody> bodiesInRange = new List<Rigidbody>();
	
	public void CleanBodiesOfNull()
	{
		if(bodiesInRange.Count == 0) return;
		List<int> tmpnullIndecies = new List<int>();
		for(int i = 0; i < bodiesInRange.Count; i++)
		{
			if(bodiesInRange[i] == null)
				tmpnullIndecies.Add(i);
		}
		int arrayModifyer = 0;
		foreach(int i in tmpnullIndecies)
		{
			// Indices were collected in ascending order, so each earlier removal shifts later ones
			// down by one. For example, nulls at 1 and 4 remove index 1, then index 3.
			bodiesInRange.RemoveAt(Mathf.Max(i - arrayModifyer, 0));
			arrayModifyer += 1;
		}
	}
	
	public virtual void Start()
	{
		InvokeRepeating("CleanBodiesOfNull", 3, 3);
	}
	
	public virtual void OnTriggerEnter (Collider col)
	{
		if(col.tag == triggerTag || triggerTag == "*ALL*")
		{
			if(col.attachedRigidbody != null)
			{
				// The list allows duplicates, so a body with several colliders is added once for
				// each collider that enters.
				bodiesInRange.Add(col.attachedRigidbody);
			}
			else
			if(col.GetComponent<Rigidbody>() != null)
			{
				bodiesInRange.Add (col.GetComponent<Rigidbody>());
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider col)
	{
		if(col.tag == triggerTag || triggerTag == "*ALL*")
		{
			if(col.attachedRigidbody != null)
			{
				bodiesInRange.Remove(col.attachedRigidbody);
			}
			else
			if(col.GetComponent<Rigidbody>() != null)
			{
				bodiesInRange.Remove (col.GetComponent<Rigidbody>());
			}
		}
	}
}
