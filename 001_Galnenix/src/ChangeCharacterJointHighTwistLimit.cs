/*
 * Copies the bounciness, damper, limit and spring of a Galnenix soft joint limit onto a character
 * joint's high twist limit, through the setter hook that the shared soft joint limit base class
 * calls for each joint.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the high twist limit of an attached or targeted character joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Character Joint/Variables/Change Character Joint High Twist Limit")]
[GalnenixLogicMenu("Performer/Component/Joint/Character Joint/Variables/Change Character Joint High Twist Limit")]
public class ChangeCharacterJointHighTwistLimit : AbstractChangeCharacterJointSoftJointLimit
{
    protected override void SetCharacterJointSoftJointLimit(CharacterJoint characterJoint, Galnenix.SoftJointLimit softJointLimit)
    {
        // The limit is a value type, so it is read into a local, edited there and assigned back
        // whole; editing the returned copy alone would leave the joint unchanged.
        UnityEngine.SoftJointLimit limit = characterJoint.highTwistLimit;
        limit.bounciness = softJointLimit.Bounciness;
        limit.damper = softJointLimit.Damper;
        limit.limit = softJointLimit.Limit;
        limit.spring = softJointLimit.Spring;
        characterJoint.highTwistLimit = limit;
    }
}
