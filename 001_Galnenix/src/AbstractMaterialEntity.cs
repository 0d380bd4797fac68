/*
 * Applies one material action to each listed material and merges the per-material results into
 * one.
 */
using Galnenix;
using UnityEngine;

public abstract class AbstractMaterialEntity : Performer {
	[OutgoingTarget]
	public Material[] MaterialsToAffect = new Material[1];

	protected abstract TriggerResult Trigger(Material target);

	protected override TriggerResult OnActivatedByTrigger(object value) {
		// Success is ANDed and wait times are summed, e.g. results (true, 0) and (false, 1.5) give
		// (false, 1.5); an empty array stays (true, 0).
		var triggerResult = new TriggerResult(this, 0f, true);
		foreach (var target in MaterialsToAffect) {
			var triggerResultFromMaterial = Trigger(target);

			triggerResult.IsSuccessful &= triggerResultFromMaterial.IsSuccessful;
			triggerResult.TimeToExecute += triggerResultFromMaterial.TimeToExecute;
		}
		return triggerResult;
	}
}
