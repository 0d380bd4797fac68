using UnityEngine;

/// <summary>
/// Toggles the mute of SoundsSystem.
/// </summary>
[AddComponentMenu("Unity Boost/Actions/Audio/Toggle Mute")]
public class ToggleMuteAction : BaseAction
{
	public override void DoAction()
	{
		DoToggleMuteAction();
	}

	public void DoToggleMuteAction()
	{
		// Flips the shared flag, so two calls in one frame cancel each other out.
		SoundSystem.mute = !SoundSystem.mute;
	}
}
