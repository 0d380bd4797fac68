/*
 * Copies bounciness, damper, limit and spring from the inspector limit into the low twist limit of
 * a character joint.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Character Joint/Variables/Change Character Joint Low Twist Limit"), GalnenixLogicMenu("Performer/Component/Joint/Character Joint/Variables/Change Character Joint Low Twist Limit")]
	public class ChangeCharacterJointLowTwistLimit : AbstractChangeCharacterJointSoftJointLimit
	{
		protected override void SetCharacterJointSoftJointLimit(CharacterJoint characterJoint, SoftJointLimit softJointLimit)
		{
			// The property returns a copy of the struct, so the edits go into this local and must
			// be assigned back.
			var limit = characterJoint.lowTwistLimit;
			limit.bounciness = softJointLimit.Bounciness;
			limit.damper = softJointLimit.Damper;
			limit.limit = softJointLimit.Limit;
			limit.spring = softJointLimit.Spring;
			characterJoint.lowTwistLimit = limit;
		}	
	}
}
