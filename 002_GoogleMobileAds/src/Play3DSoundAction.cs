using UnityEngine;

/// <summary>
/// Calls a 3D audio through the SS. need to supply a Sound Name and a transform,(This is the sound's position in the world)
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Audio/Play 3D Sound")]
public class Play3DSoundAction : BaseAction
{
	public Transform targetLocation;
	public string sound = string.Empty;
	public float volume = 1.0f;

	public override void DoAction()
	{	
		DoPlay3DSoundAction(sound);
	}

	public void DoPlay3DSoundAction(string soundName)
	{
		// Nothing plays without both a sound name and a position source.
		if (soundName != string.Empty && targetLocation != null)
		{
			SoundSystem.Play3D(soundName, targetLocation.position, volume, "UBSSsfx");
		}
	}
}
