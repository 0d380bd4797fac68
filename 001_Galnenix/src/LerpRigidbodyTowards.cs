/*
 * Performer that moves a Rigidbody one step toward LerpToward's position through MovePosition, so
 * repeated triggers close the gap gradually.
 */
using UnityEngine;
using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Movement/Lerp Rigidbody Towards")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Movement/Lerp Rigidbody Towards")]
public class LerpRigidbodyTowards : AbstractRigidbodyPerformer
{
	/// <summary>
	/// The object to lerp towards.
	/// </summary>
	public Transform LerpToward;
	
	public float Speed = 1.0f;
	
	protected override TriggerResult Trigger (Rigidbody rigidbodyToAffect)
	{
		if(rigidbodyToAffect && LerpToward)
		{
			// Each call covers deltaTime*Speed of the remaining distance: at 60 fps with Speed 1
			// that is about 1/60, and a factor above 1 is clamped to reach the target.
			Vector3 lerpTo = Vector3.Lerp(rigidbodyToAffect.position, LerpToward.position, Time.deltaTime * Speed);
			rigidbodyToAffect.MovePosition(lerpTo);
			return new TriggerResult(this, success:true);
		}
		
		return new TriggerResult(this, success:false);
	}
}
