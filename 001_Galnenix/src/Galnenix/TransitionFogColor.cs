using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Transitions the fog color to another color in a certain amount of time.
	/// </summary>
	[GalnenixLogicMenu("Performer/RenderSettings/Transition Fog Color")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/RenderSettings/Transition Fog Color")]
	public class TransitionFogColor : Performer
	{
		/// <summary>
		/// The fog color to lerp to.
		/// </summary>
		public Color FogColor;

		/// <summary>
		/// The time to lerp to the new color.
		/// </summary>
		public float TransitionTime = 1.0f;
		/// <summary>
		/// Holds the fog color at the moment of the last trigger and is the start point of the
		/// lerp.
		/// </summary>
		private Color previousFogColor;

		protected override TriggerResult OnActivatedByTrigger(object value) 
		{
			// Read right before starting, so a second trigger mid-transition starts from the
			// partly blended color.
			previousFogColor = RenderSettings.fogColor;
			// The transition runs as a coroutine, so the result returns at once with zero time
			// rather than waiting TransitionTime.
			StartCoroutine(ColorTransition.LerpFogColor(previousFogColor, FogColor, TransitionTime));
			return new TriggerResult(this, 0.0f, true);
		}
	}
}
