/*
 * Does nothing except return its seconds as the result's time, so the chain's next links run after
 * that delay.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Wait For Time To Pass")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Wait For Time To Pass")]
public class WaitForTimeToPass : Performer {
	public float SecondsToWait = 0f;

	protected override TriggerResult OnActivatedByTrigger(object value = null) {
		return new TriggerResult(this, SecondsToWait, true);
	}
}
