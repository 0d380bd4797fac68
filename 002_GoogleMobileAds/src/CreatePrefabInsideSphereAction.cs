using UnityEngine;

/// <summary>
/// Spawns a random prefab from a sphere collider on the orchestrator.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Create Prefab In Sphere")]
public class CreatePrefabInsideSphereAction : BaseAction
{
	public GameObject prefab;
	public SphereCollider targetVolume;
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
		created.transform.position = targetVolume.RandomWorldPointInside();
		created.transform.parent = creationParent;
	}
}
