using Galnenix;
using UnityEngine;

/// <summary>
/// Set MinDistance of AudioSource
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Audio Source/Variables/Change Audio Source Min Distance")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Audio Source/Variables/Change Audio Source Min Distance")]
public class ChangeAudioSourceMinDistance : AbstractAudioSourceEntity
{
	#region Private Members

	/// <summary>
	/// Value of minDistance of audioSource
	/// </summary>
	[SerializeField] 
	private float minDistance = 0.0F;

	#endregion Private Members

	#region Protected Methods

	/// <summary>
	/// Triggers AudioSource
	/// </summary>
	/// <param name="audioSource">AudioSource to set</param>
	protected override TriggerResult Trigger(AudioSource audioSource)
	{
		// Uses a plain null comparison, unlike the implicit bool checks used elsewhere.
		if (audioSource != null)
		{
			// The private serialized field, not a public one, sets the value for every source.
			audioSource.minDistance = this.minDistance;
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
