/*
 * Fades a renderer's material alpha toward targetAlpha.targetFloat with a TargetFloat stepper. On
 * enable the stepper either ramps its speed up from zero or starts at full speed.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Targets/Material Alpha")]
public class TargetAlpha : MonoBehave
{
	public void Reset()
	{
		// Reset runs when the component is added or reset in the editor, so this only fills an
		// empty slot.
		if (targetRenderer == null)
		{
			targetRenderer = GetComponent<Renderer>();
		}
	}

	public void OnEnable()
	{
		if (fadeOnEnable)
		{
			targetAlpha.BeginFade();
		}
		else
		{
			targetAlpha.SetFullSpeed();
		}
	}

	public void Update()
	{
		targetAlpha.Update(deltaTime);
		// The stepper itself is unclamped, so values outside 0..1 are clamped only when applied.
		float alpha = Mathf.Clamp01(targetAlpha.activeFloat);
		// Reading renderer.material gives this renderer its own material instance, so other
		// objects sharing the material keep their alpha.
		targetRenderer.material.SetAlpha(alpha);
	}

	public Renderer targetRenderer;

	public bool fadeOnEnable;

	public Targets.TargetFloat targetAlpha = new Targets.TargetFloat();
}
