/*
 * Writes the serialized panLevel into the spatialBlend of each audio source passed in, and fails
 * in zero time on a null or destroyed source.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Pan Level"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Pan Level")]
	public class ChangeAudioSourcePanLevel: AbstractAudioSourceEntity
	{
		[SerializeField]
		private float panLevel = 0;

		protected override TriggerResult Trigger(AudioSource audioSource)
		{
			if (audioSource != null)
			{
				audioSource.spatialBlend = this.panLevel;
					return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
