/*
 * Instantiates one prefab chosen at random from prefabs, can copy position and rotation from
 * targetTo, and parents the result under creationParent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Selects a Random prefab and then using either the targets transform values or the target assingment instantiates the prefab.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Create Random Prefab")]
public class CreateRandomPrefabAction : BaseAction
{
	public List<GameObject> prefabs = new List<GameObject>();
	public Transform targetTo;
	public Transform creationParent;
	public bool assignTargetPosition = true;
	public bool assignTargetRotation = true;
	
	public void Reset()
	{
		// Defaults the target to this object's transform when the component is added or reset.
		if (targetTo == null)
		{
			targetTo = this.transform;
		}
	}

	public override void DoAction()
	{
		CreateRandomPrefab();
	}
	
	public void CreateRandomPrefab()
	{
		// An empty list is logged as an error, while a missing targetTo returns without a log.
		if (prefabs.Count <= 0)
		{
			Debug.LogError("no prefabs for : " + gameObject.name);
			return;
		}

		if (targetTo == null)
		{
			return;
		}
		
		// The integer overload excludes the upper bound, so indices run from 0 to Count - 1.
		GameObject prefabToInstantiate = prefabs[Random.Range(0, prefabs.Count)];
		prefabToInstantiate = GameObject.Instantiate(prefabToInstantiate);
		
		if (assignTargetPosition)
		{
			prefabToInstantiate.transform.position = targetTo.position;
		}
		if (assignTargetRotation)
		{
			prefabToInstantiate.transform.rotation = targetTo.rotation;
		}
		
		// Set after position and rotation; the parent setter keeps the world pose, and a null
		// creationParent leaves the object at scene root.
		prefabToInstantiate.transform.parent = creationParent;
	}
}
