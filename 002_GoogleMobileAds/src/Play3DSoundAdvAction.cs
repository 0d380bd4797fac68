/*
 * Plays a named sound through SoundSystem with a full set of 3D audio settings; when settings has
 * a parent, its current position is copied into the world position just before playing.
 */
using UnityEngine;

/// <summary>
/// Space allows for which volume rolloff will be taken.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Audio/Play 3D Sound (with adv settings)")]
public class Play3DSoundAdvAction : BaseAction
{
	public string sound = string.Empty;

	public CydeVex.AudioSource3DSettings settings = new CydeVex.AudioSource3DSettings();

	public override void DoAction()
	{
		DoPlay3DSoundAdvAction(sound);
	}

	public void DoPlay3DSoundAdvAction(string soundName)
	{
		// An empty sound name plays nothing.
		if (soundName != string.Empty)
		{
			if(settings.parent != null)
			{
				settings.worldPosition = settings.parent.position;
			}

			SoundSystem.Play3D(soundName, settings, "UBSSsfx");
		}
	}
}
