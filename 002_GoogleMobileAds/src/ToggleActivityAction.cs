/*
 * Flips the target between active and inactive, reading the object's own active flag and then
 * setting the new state on the object and all its children.
 */
using UnityEngine;

/// <summary>
/// Sets the GameObject Active/Deactive through Action call.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Activity/Toggle Activity")]
public class ToggleActivityAction : BaseAction
{
	public GameObject target;

	public override void DoAction()
	{
		DoToggleActivityAction();
	}

	public void DoToggleActivityAction()
	{
		if (target != null)
		{
			if (target.active)
			{
				target.SetActiveRecursively(false);
			}
			else
			{
				target.SetActiveRecursively(true);
			}
		}
	}
}
