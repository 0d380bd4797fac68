/*
 * Moves a transform toward target.targetVector at a capped, optionally ramping speed, in local or
 * world space depending on localPosition. Each frame the current position is read into the stepper
 * before stepping, so moves made elsewhere are kept and the motion continues from there.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Targets/Position")]
public class TargetPosition : MonoBehave
{
	public void Reset()
	{
		if (targetTransform == null)
		{
			targetTransform = this.transform;
		}
	}

	public void OnEnable()
	{
		if (fadeOnEnable)
		{
			target.BeginFade();
		}
		else
		{
			target.SetFullSpeed();
		}
	}

	public void Update()
	{
		if (targetTransform == null)
		{
			return;
		}
		if (localPosition)
		{
			// Reading the position back first makes the stepper start from wherever the transform
			// actually is.
			target.activeVector = targetTransform.localPosition;
			target.Update(deltaTime);
			targetTransform.localPosition = target.activeVector;
		}
		else
		{
			target.activeVector = targetTransform.position;
			target.Update(deltaTime);
			targetTransform.position = target.activeVector;
		}
	}

	/// <summary>
	/// Setting the active and target values together leaves nothing to travel, so the object stays
	/// at p instead of gliding back to an old target. targetTransform must be assigned before
	/// calling this.
	/// </summary>
	public void AssignVectorInstant(Vector3 p)
	{
		if (localPosition)
		{
			target.activeVector = p;
			target.targetVector = p;
			targetTransform.localPosition = p;
		}
		else
		{
			target.activeVector = p;
			target.targetVector = p;
			targetTransform.position = p;
		}
	}

	public bool fadeOnEnable;

	public Transform targetTransform;

	public Targets.TargetVector3 target = new Targets.TargetVector3();

	public bool localPosition = true;
}
