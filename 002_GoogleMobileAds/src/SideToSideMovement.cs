/*
 * Moves target back and forth between leftPos and rightPos, tracking progress as a 0 to 1 fraction
 * that reverses at each end. targetImage switches between two rotations depending on the direction
 * of travel, and flipImage swaps which rotation goes with which direction. Clearing the update
 * flag freezes the motion, and EnemyHitBox does this during a death flash.
 */
using UnityEngine;

public class SideToSideMovement : MonoBehaviour {

	public Transform rightPos;
	public Transform leftPos;
	
	public Transform target;
	public Transform targetImage;
	
	public bool		flipImage = false;
	
	private float currentPos = 0;
	
	private bool movignRight = false;
	
	public float slideTimeMax = 7;
	public float slideTimeMin = 4;
	
	private float slideTime = 5;

	
	public bool update = true;

	// Use this for initialization
	void Start () 
	{
		currentPos = UnityEngine.Random.Range(0f, 1f);
		if( currentPos < 0.5f )
		{
			movignRight = true;
		}
		// Seconds for one full crossing; for example, 5 s advances the fraction by deltaTime / 5
		// each frame.
		slideTime = UnityEngine.Random.Range(slideTimeMin,slideTimeMax);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( !update )
			return;
		
		
		
		if( movignRight )
		{
			// On the frame an end is reached, the fraction is clamped and the direction flips;
			// Vector3.Lerp also clamps, so a small overshoot past 1 or 0 never moves the target
			// off the segment.
			if( currentPos >= 1 )
			{
				movignRight = false;
				currentPos = 1;
			}
			else
				currentPos += Time.deltaTime / slideTime;
			
			if( targetImage != null )
			{
				if( flipImage )
					targetImage.rotation = new Quaternion(0, 0, 0, 1);
				else
					targetImage.rotation = new Quaternion(0, 180, 0, 1);
			}
			
		}
		else
		{
			if( currentPos <= 0 )
			{
				movignRight = true;
				currentPos = 0;
			}
			else
				currentPos -= Time.deltaTime / slideTime;
			
			
			if( targetImage != null )
			{
				if( flipImage )
					targetImage.rotation = new Quaternion(0, 180, 0, 1);
				else
					targetImage.rotation = new Quaternion(0, 0, 0, 1);
			}
		}
		SetPlatformPos( currentPos );
		
		
	}
	
	
	void SetPlatformPos( float pos )
	{
		if( rightPos != null && leftPos != null && target != null )
		{
			target.position = Vector3.Lerp(leftPos.position, rightPos.position, pos);
		}
		
	}
}
