/*
 * Writes the serialized spread onto the audio source it is given, and reports success, or failure
 * when that source is null.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Spread")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Spread")]
	public class ChangeAudioSourceSpread : AbstractAudioSourceEntity
	{
        /// <summary>
        /// Unity reads spread as an angle in degrees, from 0 to 360.
        /// </summary>
        [SerializeField]
        private float spread = 0f;

		protected override TriggerResult Trigger(AudioSource audioSource)
        {
            if(audioSource != null)
            {
                audioSource.spread = spread;
                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);
        }
    }
