/*
 * Applies one network action for each listed player number and folds the results into one.
 */
using Galnenix;
using UnityEngine;

public abstract class AbstractPlayerIdEntity : Performer {
    [OutgoingTarget]
	public int[] PlayerIDs = new int[1];

    protected abstract TriggerResult Trigger(int target);

    protected override TriggerResult OnActivatedByTrigger(object value) {
		var triggerResult = new TriggerResult(this, 0f, true);
        foreach (var target in PlayerIDs) {
            var triggerResultFromPlayer = Trigger(target);

            triggerResult.IsSuccessful &= triggerResultFromPlayer.IsSuccessful;
            triggerResult.TimeToExecute += triggerResultFromPlayer.TimeToExecute;
        }
        return triggerResult;
	}
}
