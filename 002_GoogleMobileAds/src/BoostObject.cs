/*
 * Gives the player a Boost when it touches this object while the game is running, then destroys
 * the parent even if no PlayerController was found.
 */
using UnityEngine;

public class BoostObject : Trap {

	public GameObject parent;
	
	public void OnTriggerEnter(Collider other)
	{	
		if( other.tag == "Player" && GameController.instance != null && !GameController.instance.dead )
		{
			PlayerController player = other.transform.gameObject.GetComponent<PlayerController>();
			if( player != null )
			{
				player.Boost();            
			}
            
            if( parent != null )
            {
                Destroy( parent );
            }
		}
		
	}


}
