using UnityEngine;

/// <summary>
/// Flashes a heart at flashHTZ toggles per second for flashDuration seconds, then destroys it.
/// </summary>
public class HeartController : MonoBehaviour
{

	public CreateQuad quad;
	
	private float currentTime = 0.0f;
	private float currentFlashTime = 0.0f;
	
	private bool flashing = false;
	
	public float flashHTZ = 3;
	public float flashDuration = 1.0f;
	private float singleFlashDuration = 0.0f;
	
    void Start() 
    {
		// With the default 3, each visibility toggle lasts about 0.33 seconds; flashHTZ must not
		// be zero.
		singleFlashDuration = 1.0f/flashHTZ;
    }

    void Update() 
    {
		if (flashing)
		{
			// Without a quad there is nothing to flash, so the heart is removed immediately.
			if (quad == null)
			{
				Destroy (gameObject);
				return;
			}
			
			if (currentFlashTime >= singleFlashDuration)
			{
				quad.GetComponent<Renderer>().enabled = !quad.GetComponent<Renderer>().enabled;
				currentFlashTime = 0;
			}
			
			currentFlashTime += Time.deltaTime;
			
			if (currentTime > flashDuration)
			{
				Destroy (gameObject);
			}
			currentTime += Time.deltaTime;

		}
	}
	
	public void RemoveHeart()
	{
		if (quad == null)
		{
			Destroy (gameObject);
			return;
		}
		
		currentTime = 0.0f;
		
		flashing = true;
	}
}
