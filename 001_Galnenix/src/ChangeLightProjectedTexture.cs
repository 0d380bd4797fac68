/*
 * Performer that assigns Cookie as a Light's projected texture when triggered, reporting failure
 * only for a missing light.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Light Projected Texture")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Projected Texture")]
public class ChangeLightProjectedTexture : AbstractLightEntity
{
	/// <summary>
	/// A null Cookie is still assigned, removing any existing cookie.
	/// </summary>
	public Texture2D Cookie;
	
	protected override TriggerResult Trigger (Light light)
	{
		if(light)
		{
			light.cookie = Cookie;
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
