/*
 * Sets the pitch of each audio source passed in to the serialized pitch value, which defaults to
 * 0; null or destroyed sources report failure.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Pitch"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Pitch")]
	public class ChangeAudioSourcePitch : AbstractAudioSourceEntity
	{
		[SerializeField]
		private float pitch = 0;

		protected override TriggerResult Trigger(AudioSource audioSource)
		{
			if (audioSource != null)
			{
				audioSource.pitch = this.pitch;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
