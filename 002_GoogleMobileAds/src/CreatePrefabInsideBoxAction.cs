using UnityEngine;

/// <summary>
/// Spawns a random prefab from a box collider on the orchestrator.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Create Prefab In Box")]
public class CreatePrefabInsideBoxAction : BaseAction
{
	public GameObject prefab;
	public BoxCollider targetVolume;
	public Transform creationParent;

	public override void DoAction ()
	{
		CreateRandomPrefab();
	}

	public void CreateRandomPrefab()
	{
		if (targetVolume == null || prefab == null)
		{
			return;
		}
		
		GameObject created = GameObject.Instantiate(prefab);
		// The position is set after instantiation, so the prefab briefly sits at its own stored
		// position.
		created.transform.position = targetVolume.RandomWorldPointInside();
		// With a null creationParent the object stays at the scene root; assigning the parent
		// keeps the world position.
		created.transform.parent = creationParent;
	}
}
