/*
 * Turns a transform toward the Euler angles in target.targetVector, in local or world space
 * depending on localRotation. Each frame the current rotation is read back through the Clamped180
 * extension, stepped as a plain vector toward the target and written back with Quaternion.Euler.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Targets/Rotation")]
public class TargetRotation : MonoBehave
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
		if (localRotation)
		{
			// Reading the rotation each frame keeps rotations applied elsewhere. The step is a
			// straight line in Euler space, so all three angles reach the target together.
			target.activeVector = targetTransform.GetLocalRotationEulerClamped180();
			target.Update(deltaTime);
			targetTransform.localRotation = Quaternion.Euler(target.activeVector);
		}
		else
		{
			target.activeVector = targetTransform.GetRotationEulerClamped180();
			target.Update(deltaTime);
			targetTransform.rotation = Quaternion.Euler(target.activeVector);
		}
	}

	public bool fadeOnEnable;

	public Transform targetTransform;

	public Targets.TargetVector3 target = new Targets.TargetVector3();

	public bool localRotation = true;
}
