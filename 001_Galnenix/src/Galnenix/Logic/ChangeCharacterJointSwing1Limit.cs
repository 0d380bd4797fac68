/*
 * Writes the four inspector soft limit values into the swing 1 limit of a character joint.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Character Joint/Variables/Change Character Joint Swing 1 Limit"), GalnenixLogicMenu("Performer/Component/Joint/Character Joint/Variables/Change Character Joint Swing 1 Limit")]
	public class ChangeCharacterJointSwing1Limit : AbstractChangeCharacterJointSoftJointLimit
	{
		protected override void SetCharacterJointSoftJointLimit(CharacterJoint characterJoint, SoftJointLimit softJointLimit)
		{
			var limit = characterJoint.swing1Limit;
			limit.bounciness = softJointLimit.Bounciness;
			limit.damper = softJointLimit.Damper;
			limit.limit = softJointLimit.Limit;
			limit.spring = softJointLimit.Spring;
			// Without this assignment the edits stay in the local struct copy and the joint is
			// left unchanged.
			characterJoint.swing1Limit = limit;
		}
	}
}
