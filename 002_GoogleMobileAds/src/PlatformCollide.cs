using UnityEngine;

/// <summary>
/// This has no behaviour; both handlers are empty.
/// </summary>
public class PlatformCollide : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
