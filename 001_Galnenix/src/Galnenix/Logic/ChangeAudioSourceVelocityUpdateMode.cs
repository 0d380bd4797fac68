/*
 * Assigns the serialized velocityUpdateMode, Auto by default, to each audio source handed over by
 * the base class. It returns success, or failure for a null or destroyed source, always in zero
 * time.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Velocity Update Mode"), GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Velocity Update Mode")]
	public class ChangeAudioSourceVelocityUpdateMode : AbstractAudioSourceEntity
	{
		[SerializeField]
		private AudioVelocityUpdateMode velocityUpdateMode = AudioVelocityUpdateMode.Auto;

		protected override TriggerResult Trigger(AudioSource audioSource)
		{
			if (audioSource != null)
			{
				audioSource.velocityUpdateMode = this.velocityUpdateMode;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
