/*
 * Performer that starts a coroutine fading a Light from its current colour to Color over
 * TransitionTime, and puts the started coroutine into the result.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Transition Light Color")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Transition Light Color")]
public class TransitionLightColor : AbstractLightEntity
{
	public float TransitionTime = 1.0f;
	public Color Color;
	private Color previousColor;
	
	protected override TriggerResult Trigger (Light light)
	{
		if(light)
		{
			// Read when the trigger fires, so the fade starts from whatever colour the light has
			// at that moment.
			previousColor = light.color;
			return new TriggerResult(this, StartCoroutine(ColorTransition.LerpLightColor(light, previousColor, Color, TransitionTime)));
		}
		
		return new TriggerResult(this, success:false);
	}
}
