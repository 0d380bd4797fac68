/*
 * While a collider with the given tag is inside this trigger, releasing E enables the number
 * colliders and disables the FPSController, stopping look and movement.
 */
using UnityEngine;

public class EnterNumpadEntry : MonoBehaviour
{
	/// <summary>
	/// Set and cleared only by the trigger callbacks below.
	/// </summary>
	bool isIn;
	public FPSController fpsCont;
	public string whileTagIsInside = "Player";
	public Collider[] numbers;
	
	public void Update()
	{
		if (isIn && Input.GetKeyUp(KeyCode.E))
		{
			foreach(Collider block in numbers)
			{
				block.enabled = true;
			}
			fpsCont.enabled = false;
		}
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if (col.tag == whileTagIsInside)
		{
			isIn = true;
		}
	}
	
	public void OnTriggerExit(Collider col)
	{
		if (col.tag == whileTagIsInside)
		{
			isIn = false;
		}
	}
}
