using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will stop an attached or targeted AudioSource component and reset the playback position to zero(See the documentation for the AudioSource component on <see href="http://docs.unity3d.com/Documentation/Components/class-AudioSource.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Stop Audio Source")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Stop Audio Source")]
public class StopAudioSource : AbstractAudioSourceEntity
{
    /// <summary>
    /// Stops playback; a missing source reports failure without throwing.
    /// </summary>
    protected override TriggerResult Trigger(AudioSource audioSource)
    {
        if (audioSource != null)
        {
            audioSource.Stop();
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
