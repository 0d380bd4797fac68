/*
 * Gives one life when the player enters the trigger while the game is running, then destroys the
 * assigned parent so the pickup works once.
 */
using UnityEngine;

public class HealthGainObject : Trap {

	public GameObject parent;
	
	public void OnTriggerEnter(Collider other)
	{	
		if( other.tag == "Player" && GameController.instance != null && !GameController.instance.dead )
		{
			// give life
			GameController.instance.GainedLife(1);
            
            if( parent != null )
            {
                Destroy( parent );
            }
		}
		
	}


}
