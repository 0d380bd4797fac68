/*
 * Performer that copies the settings of CameraToCopyFrom onto the triggered camera, failing when
 * that target camera is missing.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Camera/Copy Camera From")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Camera/Copy Camera From")]
public class CopyCameraFrom : AbstractCameraEntity
{
	public Camera CameraToCopyFrom;
	
	protected override TriggerResult Trigger (Camera camera)
	{
		if(camera)
		{
			camera.CopyFrom(CameraToCopyFrom);
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
