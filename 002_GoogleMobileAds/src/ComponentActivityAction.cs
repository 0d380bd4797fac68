using UnityEngine;

/// <summary>
/// Sets components as Active or Deactive, based on the values of the booleans beside them.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Activity/Set Component Activity")]
public class ComponentActivityAction : BaseAction 
{
	public MonoBehaviour[] activateList;
	public MonoBehaviour[] deactivateList;

	public override void DoAction ()
	{
		DoComponentActivityAction();
	}

	/// <summary>
	/// A component listed in both arrays ends up disabled because deactivation runs second; null
	/// entries throw.
	/// </summary>
	public void DoComponentActivityAction()
	{
		foreach (MonoBehaviour comp in activateList)
		{
			comp.enabled = true;
		}
		foreach (MonoBehaviour comp in deactivateList)
		{
			comp.enabled = false;
		}
	}
}
