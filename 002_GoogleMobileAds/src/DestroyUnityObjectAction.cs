/*
 * Destroys one Unity object, which may be a GameObject, a component or an asset reference; an
 * empty field is skipped.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Destroy UnityObject")]
public class DestroyUnityObjectAction : BaseAction
{
	public Object target;
	
	public override void DoAction()
	{
		DoDestroyUnityObjectAction();
	}
	
	public void DoDestroyUnityObjectAction()
	{
		if (target != null)
		{	
			Destroy(target);
		}
	}
}
