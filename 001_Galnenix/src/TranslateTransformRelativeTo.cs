using Galnenix;
using UnityEngine;

/// <summary>
/// Translate Transform Relative To
/// </summary>
[GalnenixLogicMenu("Performer/Component/Transform/Translate Transform Relative To")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Translate Transform Relative To")]
public class TranslateTransformRelativeTo : AbstractTransformPerformer
{
	#region Public Members

	/// <summary>
	/// The translate position
	/// </summary>
	public Vector3 Translation;

	/// <summary>
	/// The transform to translate relative to
	/// </summary>
	public Transform RelativeTo;

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Trigger specified transform
	/// </summary>
	/// <param name="transformToAffect">Transform to trigger</param>
	protected override TriggerResult Trigger(Transform transformToAffect)
	{
		// Missing transforms report failure without stopping the others.
		if (transformToAffect)
		{
			// The offset is taken in RelativeTo's local axes. An empty RelativeTo goes to Unity's
			// Translate overload with that parameter left null.
			transformToAffect.Translate(Translation, RelativeTo);
			return new TriggerResult(this, 0.0F, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods
}
