using UnityEngine;
using System.Collections.Generic;

public class PlatformHandler : MonoBehaviour
{

    // a list of all the platform loaded
    public PlatformPositionGenerator platGenorator;    // better to hold a class type in case thier is more than one generator 
    /// <summary>
    /// Spawn order is kept, so the last entry is always the highest platform; the generator relies
    /// on this to place the next one.
    /// </summary>
    public List<Platform> loadedPlatformList = new List<Platform>();

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void GenerateStartingPlatforms()
    {                
        if (platGenorator != null)
        {
            platGenorator.GenerateStartingPlatforms();
        }
    }

    // ajust the platform by an ammount to ensure we don't get floating point errors when working on a larager scale
    public void AjustPlatformPosForFloatingError(float ammount)
    {
        // This shifts every platform down by the same amount, so the gaps between them are
        // unchanged.
        foreach(Platform plat in loadedPlatformList)
        {
            // ajust the floatingPoint
            plat.thisTrans.SetPositionY(plat.thisTrans.position.y - ammount);
        }       
    }

    // destroy all the platfroms
    public void ClearPlatforms()
    {
        foreach (Platform plat in loadedPlatformList)
        {
            // destroy the platorms
            GameObject.Destroy(plat.gameObject);
        }
        // The list is cleared after the loop, because removing entries while iterating with
        // foreach would throw.
        loadedPlatformList.Clear();
    }
}
