/*
 * Toggles a boolean state on renderers: GetCurrent gives the current value, ToggleUtility combines
 * it with the Toggle mode, and SetCurrent applies the result.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractRendererPerformerToggle : AbstractRendererPerformer
	{
		// Public
		public ToggleType Toggle = ToggleType.Toggle;

		protected abstract bool GetCurrent(Renderer target);
		protected abstract TriggerResult SetCurrent(Renderer target, bool current);

		protected override TriggerResult Trigger(Renderer rendererToAffect)
		{

			// A null or destroyed renderer fails in zero time and never reaches GetCurrent.
			if (rendererToAffect != null)
			{
				return ToggleRenderer(rendererToAffect);
			}
			return new TriggerResult(this, 0f, false);

		}

		/// <summary>
		/// Toggles the renderer.
		/// </summary>
		/// <returns>Result of the renderer toggle.</returns>
		protected TriggerResult ToggleRenderer(params Renderer[] renderersToToggle)
		{
			// Takes any number of renderers, such as the child arrays from RendererEnableToggle;
			// an empty array returns this result with nothing added.
			TriggerResult result = new TriggerResult(this);
			foreach (Renderer renderer in renderersToToggle)
			{
				bool current = GetCurrent(renderer);
				bool toggle = ToggleUtility.GetToggle(Toggle, current);
				result.AddResult(SetCurrent(renderer, toggle));
			}

			return result;
		}
	}
}
