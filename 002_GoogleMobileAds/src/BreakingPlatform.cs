/*
 * A platform that shatters when the player lands on it from above. It bounces the player, releases
 * four groups of fragment rigidbodies with outward pushes, fades its renderers, and then asks
 * PlatformPositionGenerator to remove it. Start keeps every fragment weightless until the break.
 * OnTriggerEnter sets the flags that make the break happen only once and that start the fade in
 * Update.
 */
using UnityEngine;

public class BreakingPlatform : Platform {
	
	public Rigidbody[] 	topPices 	= new Rigidbody[0];
	public Rigidbody[] 	bottomPices = new Rigidbody[0];
	public Rigidbody[] 	rightPices 	= new Rigidbody[0];
	public Rigidbody[] 	leftPices 	= new Rigidbody[0];
	public Renderer[] 	renderers 	= new Renderer[0];
	
	/// <summary>
	/// Set on the first valid landing; Update does nothing until then.
	/// </summary>
	private bool destroyPlatform = false;
	private bool finishedDestroyingPlatform = false;
	
	float currentAlpha =1;
	
	public float springForce = 7;
	
	/// <summary>
	/// Stops later trigger contacts from bouncing the player again or restarting the break.
	/// </summary>
	private bool bouncedOn = false;
	
	// Use this for initialization
	void Start () 
	{
		foreach( Rigidbody ridg in topPices )
		{
			ridg.useGravity = false;
		}	
		foreach( Rigidbody ridg in bottomPices )
		{
			ridg.useGravity = false;
		}	
		foreach( Rigidbody ridg in rightPices )
		{
			ridg.useGravity = false;
		}	
		foreach( Rigidbody ridg in leftPices )
		{
			ridg.useGravity = false;
		}	
		
	}

	public void OnTriggerEnter(Collider other)
	{	
		if( other.tag == "Player" && other.GetComponent<Rigidbody>() != null && GameController.instance != null )
		{
			// Only a falling player, with negative y velocity, breaks the platform, so jumping up
			// through it from below does nothing.
			if( other.GetComponent<Rigidbody>().velocity.y < 0 && !bouncedOn && !GameController.instance.dead)
			{
				PlayerController player = other.gameObject.GetComponent<PlayerController>();
				
				if( player != null )
				{
					// bounce the player up slightly
					player.Bounce(springForce);
				}
			
				// start breaking apart
				StartDestruction();
				destroyPlatform = true;
			
				//make sure it doesnt look like this can hurt the player.
				bouncedOn = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if( !destroyPlatform )
			return;
		
		foreach( Renderer rend in renderers )
		{
			Color currCol = rend.material.color;
			currCol.a = currentAlpha;
			rend.material.color = currCol;
		}
		// Alpha falls by 2 per second, so starting from 1 the fade ends after about 0.5 s.
		currentAlpha -= Time.deltaTime * 2;
		
		if( currentAlpha <= 0 )
		{
			finishedDestroyingPlatform = true;
		}
		
		
		// Once the fade has finished, this removal request is repeated every frame for as long as
		// the component keeps running.
		if( finishedDestroyingPlatform )
		{
			if(PlatformPositionGenerator.instance != null )
				PlatformPositionGenerator.instance.RemoveSpecificPlatform(this);
		}
	}
	
	void StartDestruction()
	{
		
		// Each group is pushed its own way: top pieces up, bottom pieces down, right and left
		// pieces sideways, each with a random spin about z between -3 and 3.
		foreach( Rigidbody ridg in topPices )
		{
			ridg.useGravity = true;
			
			ridg.AddForce( new Vector3(0, UnityEngine.Random.Range(10f, 20f), 0));
			ridg.angularVelocity= new Vector3(0, 0,  UnityEngine.Random.Range(-3f, 3f));
		}	
		foreach( Rigidbody ridg in bottomPices )
		{
			ridg.useGravity = true;
			
			ridg.AddForce( new Vector3(0, UnityEngine.Random.Range(0f, - 10f), 0));
			ridg.angularVelocity= new Vector3(0, 0,  UnityEngine.Random.Range(-3f, 3f));
		}	
		foreach( Rigidbody ridg in rightPices )
		{
			ridg.useGravity = true;
			
			ridg.AddForce( new Vector3(UnityEngine.Random.Range(40f, 60f), 0, 0));
			ridg.angularVelocity= new Vector3(0, 0,  UnityEngine.Random.Range(-3f, 3f));
		}	
		foreach( Rigidbody ridg in leftPices )
		{
			ridg.useGravity = true;
			
			ridg.AddForce( new Vector3(UnityEngine.Random.Range(-40f, -60f), 0, 0));
			ridg.angularVelocity= new Vector3(0, 0,  UnityEngine.Random.Range(-3f, 3f));
		}	
		
	}
}
