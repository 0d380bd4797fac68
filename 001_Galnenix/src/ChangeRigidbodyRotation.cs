/*
 * Performer that sets a Rigidbody's rotation from the Euler angles in Rotation and always reports
 * success.
 */
using UnityEngine;
using Galnenix;

[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Rotation", notification:GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Rotation")]
public class ChangeRigidbodyRotation : AbstractRigidbodyPerformer
{
	/// <summary>
	/// Degrees per axis, e.g. (0, 90, 0) turns the body a quarter turn about Y.
	/// </summary>
	public Vector3 Rotation = Vector3.zero;
	
	protected override TriggerResult Trigger (Rigidbody target)
	{
		target.rotation = Quaternion.Euler(Rotation);
		return new TriggerResult(this, success:true);
	}
}
