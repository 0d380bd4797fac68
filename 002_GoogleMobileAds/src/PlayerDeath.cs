/*
 * Empty MonoBehaviour: Start and Update contain no code.
 */
using UnityEngine;

public class PlayerDeath : MonoBehaviour
{	
	void Start ()
	{
	}
	
	void Update ()
	{		
	}
}
