using Galnenix;
using UnityEngine;

/// <summary>
/// Coserp Rigidbody Towards Over Time
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Coserp Rigidbody Towards Over Time")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Movement/Coserp Rigidbody Towards Over Time")]
public class CoserpRigidbodyTowardsOverTime : AbstractRigidbodyPerformer
{
	#region Public Members

	/// <summary>
	/// Position for RB to lerp toward
	/// </summary>
	public Transform[] PositionsToLerpToward;

	/// <summary>
	/// Time to spend in seconds to travel between each position
	/// </summary>
	public float TimeToTraverseBetween = 1.0F;

	#endregion Public Members

	#region Private Members

	/// <summary>
	/// Start position of RB
	/// </summary>
	private Vector3 startPosition = Vector3.zero;

	#endregion Private Members

	#region Protected Methods

	/// <summary>
	/// The reported time assumes every leg takes the full interval. With 3 positions and 1.0 s
	/// each, it reports 3.0 s.
	/// </summary>
	protected override TriggerResult Trigger(Rigidbody rigidbodyToAffect)
	{
		if (rigidbodyToAffect && !PositionsToLerpToward.IsNullOrEmpty())
		{
			// Returns right away while the coroutine keeps moving the body. Each activation starts
			// a new coroutine, and nothing stops an earlier one.
			StartCoroutine(CoserpPositions(rigidbodyToAffect, TimeToTraverseBetween, PositionsToLerpToward));
			return new TriggerResult(this, PositionsToLerpToward.Length * TimeToTraverseBetween, true);
		}
		return new TriggerResult(this, 0.0F, false);
	}

	#endregion Protected Methods

	#region Private Methods

	/// <summary>
	/// Move to each positions over time
	/// </summary>
	/// <param name="rigidbodyToAffect">Rigidbody to affect.</param>
	/// <param name="timeToTraverseBetween"> Time to spend traveling between positions</param>
	private System.Collections.IEnumerator CoserpPositions(Rigidbody rigidbodyToAffect, float timeToTraverseBetween,
	                                                       params Transform[] positions)
	{
		// The legs run one after another. Each leg waits for the inner coroutine to finish before
		// the next begins.
		foreach (Transform t in positions)
		{
			// The start is read again at each leg, so each leg begins where the body actually is,
			// not at the previous target.
			startPosition = rigidbodyToAffect.position;
			yield return
				StartCoroutine(
					Galnenix.Move.CoserpRigidbody(rigidbodyToAffect, startPosition, t.position, timeToTraverseBetween));
		}
		yield break;
	}

	#endregion Private Methods
}
