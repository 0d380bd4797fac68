/*
 * Performer whose activation does no work and always reports success, ignoring the value it
 * receives.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Entity Conduit")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Entity Conduit")]
public class EntityConduit : Performer
{
	protected override TriggerResult OnActivatedByTrigger (object value)
	{
		return new TriggerResult(this, success:true);
	}
}
