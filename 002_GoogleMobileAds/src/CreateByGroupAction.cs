/*
 * For each group, creates random prefabs from toCreate at up to amount distinct targets picked at
 * random, and can parent each creation to its target.
 */
using UnityEngine;
using System.Collections.Generic;


[AddComponentMenu("Unity Boost/Actions/Create and Destroy/Create Randomly by Group")]
public class CreateByGroupAction : BaseAction 
{
	[System.Serializable]
	public class FillGroup
	{
		public string groupName = "group";
		public GameObject[] toCreate;
		public Transform[] targets;
		public int amount = 2;
		public bool parentToTarget = true;

		public void Create()
		{	
			if(toCreate.Length == 0 || targets.Length == 0)
			{
				return;
			}

			// The clamp writes back to the field, so later calls keep the lowered amount.
			if(targets.Length < amount)
			{
				amount = targets.Length;
			}

			// Working copy of targets; each used target is removed so no target receives two
			// creations.
			List<Transform> copy = new List<Transform>();

			foreach(Transform t in targets)
			{
				copy.Add(t);
			}

			for(int i=0; i<amount && copy.Count > 0; ++i)
			{	
				int ri = Random.Range(0, copy.Count);

				// A destroyed or empty target is dropped without counting the iteration, so the
				// loop keeps trying until amount creations are made or the copy runs out.
				if(copy[ri] == null)
				{
					copy.RemoveAt(ri);
					if(copy.Count == 0)
					{
						break;
					}
					--i;
					continue;
				}

				GameObject creation = toCreate[Random.Range(0, toCreate.Length)];
				GameObject created = Instantiate(creation, copy[ri].position, copy[ri].rotation);

				if(parentToTarget)
				{
					created.transform.parent = copy[ri];
				}

				copy.RemoveAt(ri);
			}
		}
	}

	public FillGroup[] groups;

	public override void DoAction ()
	{
		CreateGroupedObjects();
	}

	public void CreateGroupedObjects()
	{	
		foreach(FillGroup group in groups)
		{
			group.Create();
		}
	}
}
