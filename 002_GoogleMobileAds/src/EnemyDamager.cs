using UnityEngine;

/// <summary>
/// Every handler here is empty, so this component has no effect when attached.
/// </summary>
public class EnemyDamager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		
	}
	
	void OnTriggerStay(Collider other)
	{
		
	}
	
	void OnTriggerExit(Collider other)
	{
		
	}
}
