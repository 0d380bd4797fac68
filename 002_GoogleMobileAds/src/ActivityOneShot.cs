/*
 * When the delay fires, activates every object in enableList, then deactivates every object in
 * disableList, each with its whole hierarchy or alone depending on recursive.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Unity Boost/One Shot/GameObject Activity")]
public class ActivityOneShot : OneShotBase
{
	public List<GameObject> enableList = new List<GameObject>();
	public List<GameObject> disableList = new List<GameObject>();
	public bool recursive = true;
	
	public ActivityOneShot( float _shootAfter ) : base()
	{
		shootAfter = _shootAfter;
	}
	
	override public void Do()
	{
		foreach( GameObject go in enableList )
		{
			if(recursive)
			{
				go.SetActiveRecursively(true);
			}
			else
			{
				go.active = true;
			}
		}
		
		// Runs after the enable pass, so an object listed in both lists ends up inactive.
		foreach( GameObject go in disableList )
		{
			if(recursive)
			{
				go.SetActiveRecursively(false);
			}
			else
			{
				go.active = false;
			}
		}
	}
}
