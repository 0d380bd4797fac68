/*
 * Adds to the animation transition by spawning random prefabs at random points inside a box
 * collider while the enter clip plays. The gap between spawns is drawn from createBetweenTime, and
 * the spawned objects are destroyed once the clip stops.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


public class RandomPrefabTransition : AnimationTransition
{
    public BoxCollider createRegion;

    private List<GameObject> createdList = new List<GameObject>();

    public GameObject[] prefabsToCreate;

    public Vector2 createBetweenTime = new Vector2(0.05f, 0.1f);

	private float createTimer = 0;

	private float timeUntilNext = 0;
	
	public void Start()
	{
		timeUntilNext = UnityEngine.Random.Range(createBetweenTime.x, createBetweenTime.y);
		// Starting the timer past the first gap makes the first Entering frame spawn at once.
		createTimer = timeUntilNext+ 1;
	}

    public override void Entering()
    {
        // This runs first, so on the frame the clip stops, the base switches to exiting and fires
        // the peak callback before the spawned objects are destroyed below.
        base.Entering();

        if (createRegion == null || prefabsToCreate.Length == 0)
        {
            Debug.LogError("error create region empty or nothing to create");
            return;
        }

        if (!transitionAnimation.isPlaying)
        {
            foreach (GameObject created in createdList)
            {
                Destroy(created);
            }
            return;
        }

        createTimer += Time.deltaTime;
        if (createTimer > timeUntilNext)
        {
            int ranIndex= UnityEngine.Random.Range(0, prefabsToCreate.Length);
            GameObject prefab = prefabsToCreate[ranIndex];
			
            Vector3 randPoint = createRegion.RandomWorldPointInside();
            GameObject created = Instantiate(prefab);
            created.transform.position = randPoint;
            createdList.Add(created);
            created.transform.parent = base.transform;

            // The next one comes after a random time in createBetweenTime.
            createTimer = 0f;
			// Float Random.Range includes both ends, so with the default (0.05, 0.1) a spawn comes
			// every 0.05 to 0.1 s.
			timeUntilNext = UnityEngine.Random.Range(createBetweenTime.x, createBetweenTime.y);
        }
    }
}
