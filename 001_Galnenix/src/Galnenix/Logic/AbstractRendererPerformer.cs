/*
 * Base for performers that act on renderers: each activation passes every RenderersToAffect slot
 * to the subclass Trigger and merges the per-renderer results.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class AbstractRendererPerformer : Performer
	{
		[OutgoingTarget]		
		public Renderer[] RenderersToAffect = new Renderer[1];

		protected abstract TriggerResult Trigger(Renderer rendererToAffect);

		protected override TriggerResult OnActivatedByTrigger(object value)
		{
			TriggerResult results = new TriggerResult(this);

			foreach(Renderer rendererToAffect in RenderersToAffect)
			{
				TriggerResult result = Trigger(rendererToAffect);

				// A single failure fails the whole run, and the times are summed.
				results.IsSuccessful &= result.IsSuccessful;
				results.TimeToExecute += result.TimeToExecute;
			}
			return results;
		}
	}
}
