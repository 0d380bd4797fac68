/*
 * Shared base for trigger pickups and traps, holding the number of lives one hit removes.
 */
using UnityEngine;

public class Trap : MonoBehaviour {

	
	public int lifeDamage = 1;
}
