/*
 * Performer that sends a Camera's rendering into TargetTexture when triggered, failing only when
 * the camera is missing or destroyed.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Variables/Change Camera Target Texture")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Variables/Change Camera Target Texture")]
public class ChangeCameraTargetTexture : AbstractCameraEntity
{
	/// <summary>
	/// A null value is still assigned, which sends the camera's output back to the screen.
	/// </summary>
	public RenderTexture TargetTexture;
	
	protected override TriggerResult Trigger (Camera camera)
	{
		if(camera)
		{
			camera.targetTexture = TargetTexture;
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
