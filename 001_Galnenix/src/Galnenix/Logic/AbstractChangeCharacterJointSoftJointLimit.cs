/*
 * Applies the inspector-set SoftJointLimit to each character joint handed over by the base class,
 * and leaves the choice of limit property to subclasses.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	public abstract class  AbstractChangeCharacterJointSoftJointLimit : AbstractCharacterJointEntity
	{
		public SoftJointLimit SoftJointLimit;
		protected abstract void SetCharacterJointSoftJointLimit(CharacterJoint characterJoint, SoftJointLimit softJointLimit);

		protected override TriggerResult Trigger(CharacterJoint characterJoint)
		{
			// A destroyed joint or an empty array slot reports failure.
			if (characterJoint)
			{
				SetCharacterJointSoftJointLimit(characterJoint, SoftJointLimit);
				return new TriggerResult(this, 0f, true); 
			}
			return new TriggerResult(this, 0f, false); 	
		}
	}
}
