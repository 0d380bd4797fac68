/*
 * Writes a fixed message to the Unity console, tied to an optional context object, and always
 * succeeds.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Logging/Log Debug")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Logging/Log Debug")]
public class LogDebug : Performer {

	public string DebugText;
	public Object Context;

	protected override TriggerResult OnActivatedByTrigger(object value) {
        Debug.Log(DebugText, Context);
		return new TriggerResult(this, 0f, true);
	}
}
