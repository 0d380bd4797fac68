using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the priority of an attached or targeted AudioSource component(See the documentation for the AudioSource component on <see href="http://docs.unity3d.com/Documentation/Components/class-AudioSource.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Priority")]
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Priority")]
public class ChangeAudioSourcePriority : AbstractAudioSourceEntity
{
    /// <summary>
    /// The new priority of the audio source.
    /// </summary>
    [SerializeField]
    private int priority = 128;

    /// <summary>
    /// Unity uses priority 0 to 256 with 0 the highest; the default 128 is in the middle.
    /// </summary>
    protected override TriggerResult Trigger(AudioSource audioSource)
    {
        if (audioSource != null)
        {
            // The value is written as given with no clamping here.
            audioSource.priority = priority;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
