using Galnenix;
using UnityEngine;

/// <summary>
/// Changes the application background loading priority
/// </summary>
[GalnenixLogicMenu("Performer/Application/Change Background Loading Priority")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Application/Change Background Loading Priority")]
public class ChangeBackgroundLoadingPriority : Performer
{
	/// <summary>
	/// Thread level
	/// </summary>
	public ThreadPriority ThreadPriority = ThreadPriority.Low;

	/// <summary>
	/// Called when trigger activates
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value = null)
	{
		// This is a global application setting, so it affects all later background loading, not
		// just this object.
		Application.backgroundLoadingPriority = ThreadPriority;
		return new TriggerResult(this, 0.0F, true);
	}
}
