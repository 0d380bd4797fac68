/*
 * Spawns free-floating enemies at the top of the view as the climbing score rises, and keeps a
 * list of the ones still in play. It drops entries whose objects were destroyed and destroys
 * enemies that fall below the view. Each Update prunes killed entries first, then may spawn one
 * enemy, then removes passed ones. GameController calls ClearEnimies on a new game, and
 * AjustEnimysPosForFloatingError moves floating enemies down by a given amount.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyController : MonoBehaviour {

	public Camera mainCamera;


	[System.Serializable]
	public class Enemy
	{			
		public GameObject       prefab;
		public bool				onPlatform;
		public float			width = 1;
	}
	
	[System.Serializable]
	public class EnemyInPlay
	{			
		public Transform		trans;
		public bool				onPlatform;
		
	}

	public List<Enemy> 		   possibleEnemys = new List<Enemy>();
	
	private List<EnemyInPlay> currentEnemys = new List<EnemyInPlay>();
	
	public float distanceBetweenEnemies = 30;
	
	
	/// <summary>
	/// World x of the view's left and right edges, read once in Start; later camera changes are not
	/// picked up.
	/// </summary>
	float screenRight;
	float screenLeft;
	
	/// <summary>
	/// The climbing score has to exceed this value before an enemy spawns; at 0, the first enemy
	/// appears as soon as the score is positive.
	/// </summary>
	private float nextEnemyCreateHeight = 0;
	
	// Use this for initialization
	void Start () 
	{
		if( mainCamera != null )
		{
			screenLeft = mainCamera.ViewportToWorldPoint(new Vector3(0, 0, 0)).x;
			screenRight = mainCamera.ViewportToWorldPoint(new Vector3(1, 0, 0)).x;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( mainCamera == null )
			return;

		RemoveKilled();
		if( GameController.instance != null && GameController.instance.currentClimbingScore > nextEnemyCreateHeight )
			CreateEnemy();
		
		
		RemovePassedEnimies();
		
	}
	
	void CreateEnemy()
	{
		// possibleEnemys must hold at least one entry, because the int Random.Range excludes its
		// upper bound and picks an index from 0 to Count-1.
		Enemy enemyToCreate = possibleEnemys[Random.Range (0, possibleEnemys.Count)];
		if( enemyToCreate == null )
			return;
		// Only entries with onPlatform false are spawned here; for any other entry nothing is
		// created and the spawn height stays the same.
		if( !enemyToCreate.onPlatform )
		{
			GameObject enemyObj = Instantiate(enemyToCreate.prefab);
			
			
			if( enemyObj != null )
			{
				enemyObj.transform.parent = transform;
				
				Vector3 screenPos = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 1.0f, 0.0f));
				screenPos.z = 100;
					
				// x stays inside the view by half the enemy's width; for example, edges -5 and 5
				// with width 2 give x between -4 and 4.
				screenPos.x = Random.Range(screenLeft + enemyToCreate.width/2, screenRight - enemyToCreate.width/2);
				screenPos.y += 0.5f; // acount for not lower down and too close to seams
				enemyObj.transform.position = screenPos;
			
				EnemyInPlay thisEnemy = new EnemyInPlay();
				
				
				thisEnemy.onPlatform = enemyToCreate.onPlatform;
				thisEnemy.trans = enemyObj.transform;
			
				currentEnemys.Add (thisEnemy);
				
				
				if( GameController.instance != null )
					nextEnemyCreateHeight = GameController.instance.currentClimbingScore + distanceBetweenEnemies;
			}
			
			
		}
		
	}
	
	void RemovePassedEnimies()
	{
		
		Vector3 screenPos = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, 0.0f));
		screenPos.y -= 0.5f;
		
		List<int> enimiesToRemove = new List<int>();
		
		for( int i = 0; i < currentEnemys.Count; i++ )
		{
			if( currentEnemys[i].trans != null )
			{
				if( currentEnemys[i].trans.position.y < screenPos.y )
				{
					enimiesToRemove.Add(i);
				}
			}
		}
	
		// Indices were collected in ascending order, so removing from the highest down keeps the
		// lower pending indices valid; for example, [1, 3] becomes [3, 1].
		enimiesToRemove.Reverse();
		for( int i = 0; i < enimiesToRemove.Count; i++ )
		{
			Destroy (currentEnemys[enimiesToRemove[i]].trans.gameObject);
			currentEnemys.RemoveAt(enimiesToRemove[i]);
		}
	}
	
	
	void RemoveKilled()
	{
		Vector3 screenPos = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, 0.0f));
		screenPos.y -= 0.5f;
		
		List<int> enimiesToRemove = new List<int>();
		
		for( int i = 0; i < currentEnemys.Count; i++ )
		{
			// An enemy destroyed when killed leaves its entry behind with a null transform.
			if( currentEnemys[i].trans == null )
			{
				enimiesToRemove.Add(i);
			}
		}
		
		enimiesToRemove.Reverse();
		for( int i = 0; i < enimiesToRemove.Count; i++ )
		{
			currentEnemys.RemoveAt(enimiesToRemove[i]);
		}
	}
	
	public void ClearEnimies()
	{
		foreach( EnemyInPlay enemy in currentEnemys )
		{
			if( enemy.trans != null )
				Destroy(enemy.trans.gameObject);
		}
		currentEnemys.Clear();

		nextEnemyCreateHeight = 0;
	}
	
	public void AjustEnimysPosForFloatingError( float ammount )
	{
		foreach( EnemyInPlay enemy in currentEnemys )
		{
			if( enemy.trans != null && !enemy.onPlatform )
			{		
				enemy.trans.SetPositionY(enemy.trans.position.y - ammount);
			}
		}		
	}
}
