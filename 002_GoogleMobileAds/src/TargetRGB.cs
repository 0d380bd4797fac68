/*
 * Fades a renderer's material colour toward targetRGB.targetVector, treating x, y and z as red,
 * green and blue and leaving alpha unchanged. TimeStep does the work and accepts any time step,
 * not only the frame's.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Targets/Material Colour")]
public class TargetRGB : MonoBehave
{
	public void Reset()
	{
		if (targetRenderer == null)
		{
			targetRenderer = GetComponent<Renderer>();
		}
	}

	public void OnEnable()
	{
		if (fadeOnEnable)
		{
			targetRGB.BeginFade();
		}
		else
		{
			targetRGB.SetFullSpeed();
		}
	}

	public void Update()
	{
		this.TimeStep(deltaTime);
	}

	public void TimeStep(float d)
	{
		targetRGB.Update(d);
		Vector3 activeVector = targetRGB.activeVector;
		// With devisionOf255 set, components are given in 0..255, so (255, 128, 0) becomes about
		// (1, 0.502, 0).
		if (devisionOf255)
		{
			activeVector.x /= 255f;
			activeVector.y /= 255f;
			activeVector.z /= 255f;
		}
		// Clamping applies only to the colour written; the stepper's own vector stays unclamped.
		activeVector.x = Mathf.Clamp01(activeVector.x);
		activeVector.y = Mathf.Clamp01(activeVector.y);
		activeVector.z = Mathf.Clamp01(activeVector.z);
		targetRenderer.material.color = new Color(activeVector.x, activeVector.y, activeVector.z, targetRenderer.material.color.a);
	}

	public bool devisionOf255;

	public Renderer targetRenderer;

	public bool fadeOnEnable;

	public Targets.TargetVector3 targetRGB = new Targets.TargetVector3();
}
