/*
 * Destroys every GameObject in targets; Unity carries out each destruction at the end of the
 * current frame.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Destroy GameObjects")]
public class DestroyGameObjectsAction : BaseAction
{
	public GameObject[] targets;
	
	public override void DoAction()
	{
		DoDestroyGameObjectsAction();
	}
	
	public void DoDestroyGameObjectsAction()
	{
		foreach(GameObject target in targets)
		{	
			Destroy(target);
		}
	}
}
