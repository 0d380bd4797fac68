/*
 * Scales this object toward targetScale.targetVector with the shared stepper, writing the
 * stepper's value straight to localScale each frame.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Targets/Scale")]
public class TargetScale : MonoBehave
{
	private void Start()
	{
		this.cachedTransform = this.transform;
	}

	public void OnEnable()
	{
		if (fadeOnEnable)
		{
			targetScale.BeginFade();
		}
		else
		{
			targetScale.SetFullSpeed();
		}
	}

	public void Update()
	{
		targetScale.Update(deltaTime);
		// Unlike the position and rotation components, this does not read the current scale back,
		// so a scale set elsewhere is overwritten on the next frame by the stepper's value.
		this.cachedTransform.localScale = targetScale.activeVector;
	}

	public bool fadeOnEnable;

	private Transform cachedTransform;

	public Targets.TargetVector3 targetScale = new Targets.TargetVector3();
}
