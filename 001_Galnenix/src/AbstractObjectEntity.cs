using Galnenix;
using UnityEngine;

/// <summary>
/// Base for objects
/// </summary>
public abstract class AbstractObjectEntity : Performer
{
	#region Inspector Members

	/// <summary>
	/// Array of objects to affect
	/// </summary>
	[OutgoingTarget]
	public Object[] ObjectsToAffect = new Object[1];

	#endregion Inspector Members

	#region Protected Methods

	/// <summary>
	/// Receives both the listed objects and the transform taken from the activation value, so
	/// overrides must accept a Transform.
	/// </summary>
	protected abstract TriggerResult Trigger(Object target);

	/// <summary>
	/// Respond to trigger
	/// </summary>
	protected override TriggerResult OnActivatedByTrigger(object value = null)
	{
		// The listed objects are handled first, then the activation value, if one is given, is
		// handled as an extra target.
		TriggerResult result = new TriggerResult(this, 0.0F, true);
		foreach (Object target in ObjectsToAffect)
		{
			result.AddResult(Trigger(target));
		}
		// A null activation value adds nothing. A value that resolves to neither a transform nor a
		// game object adds a failure.
		if (value != null)
		{
			result.AddResult(TriggerValue(value));
		}
		return result;
	}

	#endregion Protected Methods

	#region Private Methods

	/// <summary>
	/// Trigger the object passed with the activation
	/// </summary>
	/// <param name="value">Value of trigger activation</param>
	private TriggerResult TriggerValue(object value)
	{
		// A transform is tried first, and then a game object, whose transform is used.
		Transform valueTransform = TransformUtility.GetTransform(value);
		if (valueTransform)
		{
			return Trigger(valueTransform);
		}
		GameObject valueGameObject = GameObjectUtility.GetGameObject(value);
		if (valueGameObject)
		{
			return Trigger(valueGameObject.transform);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Private Methods
}
