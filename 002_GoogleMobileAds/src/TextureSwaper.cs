/*
 * Cycles a renderer's main texture through an array at a fixed interval.
 */
using UnityEngine;

public class TextureSwaper : MonoBehaviour 
{
	public float timeBetweenEachFrame;
	
	public Texture[] textures;
	public Renderer target;

	int current;
	float timer;

	void Update () 
	{
		if(textures.Length == 0 || target == null)
			return;
		timer += Time.deltaTime;
		// Overshoot is discarded on each swap. The index advances before assignment, so the first
		// swap shows textures[1], and index 0 comes back only after wrapping.
		if(timer > timeBetweenEachFrame)
		{
			timer = 0;
			current++;
			if(current >= textures.Length)
				current = 0;
			target.material.mainTexture = textures[current];
		}
	}
}
