using Galnenix;
using UnityEngine;

/// <summary>
/// Base for game objects
/// </summary>
public abstract class AbstractGameObjectEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of game objects to affect
	/// </summary>
	[OutgoingTarget]
	public GameObject[] GameObjectsToAffect = new GameObject[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Called per live entry, and for the game object carried by the activation value; null and
	/// destroyed objects never reach it.
	/// </summary>
	protected abstract TriggerResult Trigger(GameObject target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value)
	{
		// The listed objects are handled first, each null or destroyed entry adding a failure.
		TriggerResult result = new TriggerResult(this);
		foreach (GameObject target in GameObjectsToAffect)
		{
			result.AddResult(target != null ? Trigger(target) : new TriggerResult(this, 0f, false));
		}
		// A null activation value adds nothing. A value that yields no game object adds a failure.
		if (value != null)
		{
			GameObject valueGameObject = GameObjectUtility.GetGameObject(value);
			result.AddResult(valueGameObject != null ? Trigger(valueGameObject) : new TriggerResult(this, 0f, false));
		}
		return result;
	}

	#endregion Protected Methods
}
