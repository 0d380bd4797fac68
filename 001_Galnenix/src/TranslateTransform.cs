using Galnenix;
using UnityEngine;

/// <summary>
/// Translate Transform
/// </summary>
[GalnenixLogicMenu("Performer/Component/Transform/Translate Transform")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Translate Transform")]
public class TranslateTransform : AbstractTransformPerformer
{
	#region Public Members

	/// <summary>
	/// Space the object was translated relative to
	/// </summary>
	public Space RelativeTo = Space.Self;

	/// <summary>
	/// The position to set the transform to
	/// </summary>
	public Vector3 Translation;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Trigger specified transform
	/// </summary>
	/// <param name="transformToAffect">Transform to trigger</param>
	protected override TriggerResult Trigger(Transform transformToAffect)
	{
		// A destroyed or missing transform reports failure instead of throwing. The zero execution
		// time marks the move as instant.
		if (transformToAffect)
		{
			// Translation is added to the current position, so each activation moves the transform
			// again by the same amount.
			transformToAffect.Translate(Translation, RelativeTo);
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
