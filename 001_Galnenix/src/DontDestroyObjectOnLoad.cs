using Galnenix;
using UnityEngine;

/// <summary>
/// Keeps objects when a new level loads
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Dont Destroy Object On Load")]
[GalnenixLogicMenu("Performer/Object/Dont Destroy Object On Load")]
public class DontDestroyObjectOnLoad : AbstractObjectEntity
{
	#region Protected Methods

	/// <summary>
	/// Marks the object to be kept on load
	/// </summary>
	/// <param name="objectToKeep">Object to keep</param>
	protected override TriggerResult Trigger(Object objectToKeep)
	{
		// Null or destroyed entries fail without stopping the other entries.
		if (objectToKeep)
		{
			// When given a transform taken from the activation value, this keeps that object
			// across level loads.
			Object.DontDestroyOnLoad(objectToKeep);
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
