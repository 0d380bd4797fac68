/*
 * Handles an enemy's contact with the player's attack collider. If the player is boosting, the
 * enemy is killed; otherwise the player loses one life the first time the collider comes within
 * damageDistance. A kill can also arrive through the player's attack event, which Attaked accepts
 * only while the collider overlaps. A killed enemy awards XP, stops its SideToSideMovement, blinks
 * its renderer and is destroyed after flashDuration.
 */
using UnityEngine;

public class EnemyHitBox : MonoBehaviour {


	public GameObject parent;
	
	public float 	damageDistance = 0.5f;
	
	public Renderer thisPlayerRenderer;
	
	public int xpForKill = 10;
	
	public float flashHTZ = 3;
	public float flashDuration = 1;
	
	public SideToSideMovement mover;
	
	/// <summary>
	/// currentTime measures the whole flash, and currentFlashTime measures the gap between renderer
	/// toggles.
	/// </summary>
	float currentTime = 0;
	float currentFlashTime = 0;
	bool flashing = false;
	float singleFlashDuration = 0;
	
	public void OnEnable()
	{
		// Seconds between toggles; for example, flashHTZ 3 gives about 0.33 s, so a 1 s flash
		// blinks about three times before destruction.
		singleFlashDuration = 1 / flashHTZ;
		
		// PlayerController.instance may not exist yet, so Update keeps retrying the subscription
		// every frame until it does.
		player = PlayerController.instance;	
		if( player != null )
			player.attack += Attaked;
	}
	
	public void OnDisable()
	{
		if( player == null )
			player = PlayerController.instance;
		
		if( player != null )
			player.attack -= Attaked;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		if( player == null )
		{
			player = PlayerController.instance;	
			if( player != null )
				player.attack += Attaked;
		}
	
	
		FlashUpdate();
	}
	
	
	PlayerController player;
	bool intersecting = false;
	
	/// <summary>
	/// Never reset, so each hitbox costs the player at most one life; a kill also sets it, so a
	/// dying enemy cannot hurt the player.
	/// </summary>
	bool damageDone = false;
	
	void OnTriggerEnter(Collider other)
	{	
		if( other.tag == "PlayerAttack" && GameController.instance != null && !GameController.instance.dead )
		{
			intersecting = true;
			
			bool playerAttacking = false;
			
			if( player != null )
				playerAttacking = player.boostingNow;
				
			if( playerAttacking )
			{
				Attaked();
				return;
			}


			
			// Overlapping the trigger is not enough: the attack collider's position must also be
			// within damageDistance of this object.
			if( Vector3.Distance( other.transform.position, transform.position) < damageDistance && !damageDone  && GameController.instance != null )
			{
				GameController.instance.LostLife(1);
				
				damageDone = true;			
			}
			
		}
		
	}
	
	/// <summary>
	/// Repeats the enter checks on every physics step while the colliders overlap, so damage can
	/// land once the collider moves close enough.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if( other.tag == "PlayerAttack" && GameController.instance != null  && !GameController.instance.dead )
		{
			intersecting = true;
			
			bool playerAttacking = false;
			
			if( player != null )
				playerAttacking = player.boostingNow;
				
			if( playerAttacking )
			{
				Attaked();
				return;
			}
			
			if( Vector3.Distance( other.transform.position, transform.position) < damageDistance && !damageDone  && GameController.instance != null )
			{
				GameController.instance.LostLife(1);
				
				damageDone = true;			
			}
		}
	}
	
	void OnTriggerExit(Collider other)
	{		
		if( other.tag == "PlayerAttack" && GameController.instance != null  && !GameController.instance.dead )
		{
			intersecting = false;
			
			bool playerAttacking = false;
			
			if( player != null )
				playerAttacking = player.boostingNow;
				
			if( playerAttacking )
			{
				Attaked();
				return;
			}
			
			if( Vector3.Distance( other.transform.position, transform.position) < damageDistance && !damageDone  && GameController.instance != null )
			{
				GameController.instance.LostLife(1);
				
				damageDone = true;			
			}
		}
	}
	
	
	public void DamageFlash()
	{
		if( thisPlayerRenderer != null )
		{
			currentTime = 0;			
			flashing = true;
			
			if( mover != null )
				mover.update = false;
		}
	}
	
	void FlashUpdate()
	{
		if( flashing )
		{
			if( currentFlashTime >= singleFlashDuration )
			{
				
				
				if( thisPlayerRenderer != null )
				{
					thisPlayerRenderer.GetComponent<Renderer>().enabled = !thisPlayerRenderer.GetComponent<Renderer>().enabled ;
				}
				currentFlashTime = 0;
			}
			currentFlashTime += Time.deltaTime;
			
			if( currentTime >  flashDuration)
			{
				if( parent == null )
					Destroy (gameObject);
				else
					Destroy (parent);
				
			}
			currentTime += Time.deltaTime;
			
		}		
	}
	
	public void Attaked()
	{
		// Only acts while the attack collider overlaps, because attack is fired to every
		// subscribed enemy; and once, as a flashing enemy is already killed.
		if( intersecting && !flashing )
		{
			// stop killing the player
			if( player == null )
				player = PlayerController.instance;
			
			if( player != null )
				player.attack -= Attaked;
			
			// add to the XP bar if there is one
			if( XPControler.instance != null )
			{
				XPControler.instance.AddToXP( xpForKill );
			}
			
			// flash for a momment before destroying
			damageDone = true;
			DamageFlash();

		}
	}
	
}
