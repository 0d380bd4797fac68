using UnityEngine;

/// <summary>
/// A trap that fires once when the player lands on it from above: it bounces the player, takes
/// lives and plays its animation.
/// </summary>
public class OnceTrap : Trap {
	
	public Animation snapAnimation;

	private bool triggered;

	public int damageAmmount = 1;
	
	public float springForce = 7;

	// Use this for initialization
	void Start () 
	{
		trapPosition = gameObject.transform.localPosition;
	}
	
	private Vector3 trapPosition;
	
	// Update is called once per frame
	void Update () 
	{
		// Pins the trap to its starting spot on its platform, so it moves only with the platform.
		gameObject.transform.localPosition = trapPosition;
		Debug.Log ("TRAP:" + gameObject.transform.position);
	}
	
	public void OnTriggerEnter(Collider other)
	{	
		if( triggered )
			return;
		
		if( other.tag == "Player" && other.GetComponent<Rigidbody>() != null && GameController.instance != null )
		{
			// Only a falling player sets it off, so jumping up through it does no harm.
			if( other.GetComponent<Rigidbody>().velocity.y < 0 && !GameController.instance.dead)
			{
				HitTrap(other);
				Rotate();
			}
		}
	}
	
	public void OnTriggerStay(Collider other)
	{
		if( triggered )
			return;
		
		if( other.tag == "Player" && other.GetComponent<Rigidbody>() != null && GameController.instance != null )
		{
			if( other.GetComponent<Rigidbody>().velocity.y < 0 && !GameController.instance.dead)
			{
			
				HitTrap(other);
				Rotate();
			}
		}
	}
	
	public void HitTrap(Collider other)
	{		
		
		// Make the player bounce
		BounceColliderWithForce( other, springForce );
		
		// Remove a heart from the hud
		if( GameInterfaceController.instance != null)
			GameInterfaceController.instance.DisplayHearts( GameInterfaceController.instance.GetHeartCount() - lifeDamage);
		
		// Lose a life
		triggered = true;
		
		if( GameController.instance != null )
			GameController.instance.LostLife( damageAmmount );
	}
	
	public void BounceColliderWithForce( Collider other, float force )
	{
		Vector3 velocity = other.GetComponent<Rigidbody>().velocity;
		// The player's vertical speed is replaced, not added to, so every bounce has the same
		// height.
		velocity.y = force;
		other.GetComponent<Rigidbody>().velocity = velocity;
	}
	
	void Rotate()
	{
		if( snapAnimation != null)
			snapAnimation.Play ();
    }

}
