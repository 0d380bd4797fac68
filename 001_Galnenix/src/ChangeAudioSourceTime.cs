using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the playback position of an attached or targeted AudioSource component(See the documentation for the AudioSource component on <see href="http://docs.unity3d.com/Documentation/Components/class-AudioSource.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Time")]
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Time")]
public class ChangeAudioSourceTime : AbstractAudioSourceEntity
{
	/// <summary>
	/// Private but serialized so it can be set in the inspector while staying hidden from other
	/// code.
	/// </summary>
	[SerializeField]
	private float time = 0;

    protected override TriggerResult Trigger(AudioSource audioSource)
    {
        if (audioSource != null)
        {
			// The playback position is in seconds and is set whether or not the source is playing.
			audioSource.time = time;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
