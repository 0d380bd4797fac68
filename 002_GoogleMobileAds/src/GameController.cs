/*
 * Runs one round of the climbing game. NewGame resets score, lives, enemies, platforms and camera,
 * then spawns a fresh player and start button. Update raises the difficulty with the climbing
 * score and ends the round when the player drops below the view. Lives go down through LostLife,
 * called by enemies and traps, and up through GainedLife, and running out also ends the round.
 * Death is reported through the playerDead delegate and GameInterfaceController, whose game-over
 * screen calls GameOverCallBack to start again or load the main menu.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	protected static GameController singleton = null;
	
	/// <summary>
	/// Finds the scene's GameController on first use and caches it; while none exists, every access
	/// searches again and logs a warning.
	/// </summary>
	public static GameController instance
	{
		get
		{
			if (singleton == null)
			{
				singleton = FindObjectOfType(typeof(GameController)) as GameController;
				if (singleton == null)
				{
					Debug.LogWarning ("error no GameController in scene");
				}
			}
			
			return singleton;
		}
	}
	
	// controls the start game button creation
	public GameObject startGameButton;	
	// handly where to place the player at the start of a new game
	public GameObject playerObject;	
	public PlatformHandler platformHandler;
	public EnemyController enemyControler;
	public FloatingPointErrorCorrector floatingPointErrorCorrector;
	
	public Transform cameraPos;
	public Camera mainCamera;
	// the current acendion score of the player
	[HideInInspector]
	public float currentClimbingScore = 0;
	
	public bool dead = false;
	
	public GameObject startGameSign;
	
	public bool gameRunning = false;
	
	/// <summary>
	/// Invoked with the dead flag both on death, with true, and at the start of every new game,
	/// with false.
	/// </summary>
	public StandardDelegates.BoolDelegate playerDead;
	
	Transform playerPosition;
	
	// handles variable changes to make the game difficulty increase with height progressed	
	float difficultyStep;
	
	/// <summary>
	/// The score at which the minimum-spacing term reaches full size; Start turns it into
	/// difficultyStep = 1 / hardestPointStart, so 200 gives 0.005.
	/// </summary>
	public float hardestPointStart = 200;
	// editor player life variables
	public int totalLives = 3;
	
	int currentLives = 3;
	
	// How high the player spawns on the screen
	public float playerStartOffset = 0.5f;
	
	public int GetLives
	{
		get
		{
			return currentLives;
		}
	}
	void OnEnable()
	{
		// Runs before Start, so a round is set up as soon as the controller is enabled.
		NewGame();
		
		// Listing for signals from the game interface
		if( GameInterfaceController.instance != null )
			GameInterfaceController.instance.onGameOverScreenCloseure += GameOverCallBack;
	}
	
	void OnDisable()
	{
		if( GameInterfaceController.instance != null )
			GameInterfaceController.instance.onGameOverScreenCloseure -= GameOverCallBack;
	}
	
	// Use this for initialization
	void Start () 
	{
		difficultyStep = 1.0f / hardestPointStart;
	}
	
	void Update () 
	{
		UpdateLevelDifficulty();
		
		if( playerPosition != null )
		{
			
			// Check if the player is below the screen and terminate the game if so.
			if( mainCamera != null )
			{
				// One world unit below the bottom edge of the view.
				float screenBottom = mainCamera.ViewportToWorldPoint(Vector3.zero).y - 1;
				
				if( playerPosition.position.y < screenBottom && !dead )
				{
					dead = true;
					
					if( playerDead != null )
						playerDead(dead);
						
					if( GameInterfaceController.instance != null )
							GameInterfaceController.instance.DisplayGameOver();	
				}
				
			}
		}
		else
		{
			GameObject player = GetPlayer();
			if( player != null )
			{
				playerPosition =  player.transform;
			}
		}
	}
	
	void UpdateLevelDifficulty()
	{
		if( PlatformPositionGenerator.instance != null )
		{
			float min = PlatformPositionGenerator.instance.minVerticalPlatformSpacing;
			float max = PlatformPositionGenerator.instance.maxVerticalPlatformSpacing;
			
			// Worked example with min 2, max 6 and hardestPointStart 200. At score 50 the first
			// argument is 2 and the second is 2 + 4·0.25 = 3, with trap chance 4. At 200 they are
			// 2 + 4·0.5 = 4 and 6, with chance 3. From 300 on both are 6, with chance 2.
			float curMin = max - min;
			
			if( currentClimbingScore < hardestPointStart)
			{
				
				float diffFactor = difficultyStep * currentClimbingScore;
				curMin *= diffFactor;
			}
			
			float curMax = 0;
			
			// The 100 and 300 score bands are fixed and do not scale with hardestPointStart.
			PlatformPositionGenerator.instance.chanceOfTrap = 4;
			if( currentClimbingScore > 100 && currentClimbingScore < 300 )
			{
				float diffFactor = currentClimbingScore - 100;
				float step1 = difficultyStep * diffFactor;
				
				curMax = max - min;
				curMax *= step1;
				
				PlatformPositionGenerator.instance.chanceOfTrap = 3;
			}
			else if( currentClimbingScore >= 300 )
			{				
				curMax = max - min;
				
				PlatformPositionGenerator.instance.chanceOfTrap = 2;
			}
			
			PlatformPositionGenerator.instance.SetMinAndMaxSpacing(min + curMax, min + curMin);
		}	
	}
	
	public void GameOverCallBack(string action)
	{
		// The action strings must match exactly; any other value is ignored.
		if( action == "New Game" )
		{
			NewGame();
		}
		else if( action == "Main Menu" )
		{
			Debug.Log("Loading main menu");
			Application.LoadLevel("MainMenu");
		}
		
	}
	
	public void NewGame()
	{
		// If any of these references is missing, nothing is reset and the previous round's state
		// stays as it was.
		if( startGameButton == null || playerObject == null || platformHandler == null || enemyControler == null )
		{
			Debug.Log ("New game setting up componants missing.");
			return;
		}
			

		gameRunning = false;
		SetStartGameVisibility(false);
		currentClimbingScore = 0;
		dead = false;
		
		
		if( XPControler.instance != null )
				XPControler.instance.AddToXP( 0 );
		
		// A call to update the in game score
		if( GameInterfaceController.instance != null )
				GameInterfaceController.instance.DisplayScore( (int)(currentClimbingScore*10f) );
		
		// clear everything in the game
		enemyControler.ClearEnimies();
		platformHandler.ClearPlatforms();
		
		// Move the camera back to the players start position
		cameraPos.position = Vector3.zero;
		
		GameObject oldPlayerObj = GetPlayer();
		if( oldPlayerObj != null )
		{	
			// Destroy the player
			Destroy(oldPlayerObj);
		}
		
		// Create a new start game button
		GameObject startGameClone = Instantiate(startGameButton);		
		startGameClone.transform.position = new Vector3(0, 0, 10);
		
		MoveToScreen moveToScreen = startGameClone.GetComponentInChildren<MoveToScreen>();
		if( moveToScreen != null )
		{
			moveToScreen.Move();
		}
		
		// Create a new player
		GameObject newPlayerObj = Instantiate(playerObject);
		
		if( moveToScreen == null )
		{
			// Without a MoveToScreen the player starts at the origin; otherwise it starts
			// playerStartOffset above that component's position after Move has run, which is 0.5
			// by default.
			newPlayerObj.transform.position = new Vector3 (0,0,100);
			playerPosition = newPlayerObj.transform;
		}
		else
		{
			newPlayerObj.transform.position = new Vector3 (0, moveToScreen.transform.position.y + playerStartOffset, 100);
			playerPosition = newPlayerObj.transform;
		}
		
		FirstJumpAction firstJumpAction = startGameClone.GetComponentInChildren<FirstJumpAction>();
		
		if( firstJumpAction != null )
		{
			firstJumpAction.playerRidg = newPlayerObj.GetComponent<Rigidbody>();
		}
		
		ClimbingScoreCounter score = newPlayerObj.GetComponent<ClimbingScoreCounter>();
		if( score != null )
		{
			score.Reset();
		}
		
		
		platformHandler.GenerateStartingPlatforms();
		
		ResetLife();
		
		
		if( playerDead != null )
			playerDead(dead);
		
		
		if( floatingPointErrorCorrector != null )
			floatingPointErrorCorrector.ResetToZero();
		
	}
	
	public void GainedLife( int ammount )
	{
		currentLives+= ammount;
		
		// Lives are capped at totalLives; for example, 3 of 3 plus 1 stays 3.
		if(currentLives > totalLives)
			currentLives = totalLives;
		
		if( GameInterfaceController.instance != null )
		{
			GameInterfaceController.instance.DisplayHearts( currentLives );
		}
	}
	
	public void LostLife( int ammount )
	{
		currentLives-= ammount;
		
		// Lives are not clamped below zero; any value of zero or less ends the round.
		if(currentLives > 0 )
		{
			if( PlayerController.instance != null )
				PlayerController.instance.PlayerDamageFlash();
			
			if( GameInterfaceController.instance != null )
			{
				GameInterfaceController.instance.DisplayHearts( currentLives );
			}
		}
		else // no more lives, game over
		{
			if( GameInterfaceController.instance != null )
			{
				GameInterfaceController.instance.DisplayHearts( currentLives );
			}
			
			dead = true;
			
			if( playerDead != null )
				playerDead(dead);
			
			if( GameInterfaceController.instance != null )
				GameInterfaceController.instance.DisplayGameOver();	
			
			
			GameObject player = GetPlayer();
			if( player == null )
				return;
			
			Rigidbody ridg = player.GetComponent<Rigidbody>();			
			if( ridg != null )
			{
				// Constraints are rebuilt so the body can spin about z while its z position and
				// x/y rotation stay frozen, then it is set spinning at 12 rad/s.
				ridg.constraints = RigidbodyConstraints.None;
				ridg.constraints =  
					RigidbodyConstraints.FreezePositionZ |
	                RigidbodyConstraints.FreezeRotationX |
	                RigidbodyConstraints.FreezeRotationY;
	            ridg.angularVelocity= new Vector3(0, 0, 12);
			}			
			
		}
		
	}
	
	void ResetLife( )
	{
		currentLives = totalLives;
		
		if( GameInterfaceController.instance != null )
		{
			GameInterfaceController.instance.DisplayHearts( currentLives );
		}
	}
	
	public void SetStartGameVisibility( bool visible)
	{
		if( startGameSign != null )
		{
			startGameSign.SetActiveRecursively(visible);
		}
	}
	
	GameObject GetPlayer()
	{
		// The player is found through its PlayerControls component, searching the whole scene on
		// every call.
		PlayerControls playerScript = FindObjectOfType(typeof(PlayerControls)) as PlayerControls;
		if( playerScript == null )
			return null;
		
		return playerScript.transform.gameObject;
		
	}
}
