using UnityEngine;

/// <summary>
/// Sets the game objects as active/de-active based on the bool values passed.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Activity/Set Collider Activity")]
public class ColliderActivityAction : BaseAction
{
	public Collider[] activateList;
	public Collider[] deactivateList;

	public override void DoAction()
	{
		DoColliderActivityAction();
	}

	/// <summary>
	/// Activations are applied before deactivations, so a collider in both lists ends up disabled;
	/// a null entry throws.
	/// </summary>
	public void DoColliderActivityAction()
	{
		foreach (Collider obj in activateList)
		{
			obj.enabled = true;
		}
		foreach (Collider obj in deactivateList)
		{
			obj.enabled = false;
		}
	}
}
