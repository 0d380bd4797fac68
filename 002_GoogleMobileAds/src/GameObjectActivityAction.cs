/*
 * Turns on every object in activateList, then turns off every object in deactivateList.
 */
using UnityEngine;

/// <summary>
/// Sets the game objects as active/de-active based on the bool values passed.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Activity/Set GameObject Activity")]
public class GameObjectActivityAction : BaseAction
{
	public GameObject[] activateList;
	public GameObject[] deactivateList;
	public bool recursive = true;

	public override void DoAction()
	{
		DoActivityAction();
	}

	public void DoActivityAction()
	{
		// Recursive mode sets the state on each object and all its children; otherwise only the
		// object's own active flag changes.
		if (recursive)
		{
			foreach (GameObject obj in activateList)
			{
				obj.SetActiveRecursively(true);
			}
			foreach (GameObject obj in deactivateList)
			{
				obj.SetActiveRecursively(false);
			}
		}
		else
		{
			foreach (GameObject obj in activateList)
			{
				obj.active = true;
			}
			foreach (GameObject obj in deactivateList)
			{
				obj.active = false;
			}
		}
	}
}
