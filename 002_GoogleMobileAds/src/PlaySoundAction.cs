using UnityEngine;

/// <summary>
/// Calls to play through the Sound system.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Audio/Play Sound")]
public class PlaySoundAction : BaseAction
{
	public string sound = string.Empty;
	public float volume = 1.0f;

	public override void DoAction()
	{
		DoPlaySoundAction(sound);
	}

	public void DoPlaySoundAction(string soundName)
	{
		if (soundName != string.Empty)
		{
			SoundSystem.Play(soundName, volume, "UBSSsfx");
		}
	}
}
