/*
 * Stops the assigned AudioSource whenever this component or its GameObject is disabled, and does
 * nothing when none is assigned.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Sound/Stop AudioSource OnDisable")]
public class StopAudioSourceOnDisable : MonoBehaviour {
	
	public AudioSource source;
	
	public void OnDisable()
	{
		if (source != null)
		{
			source.Stop();
		}
	}
	
}
