/*
 * Copies the four fields of a Galnenix soft joint limit into a CharacterJoint's swing2Limit.
 */
using UnityEngine;

/// <summary>
/// Changes the swing2 limit on a CharacterJoint.
/// </summary>
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Joint/Character Joint/Variables/Change Character Joint Swing 2 Limit")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Character Joint/Variables/Change Character Joint Swing 2 Limit")]
public class ChangeCharacterJointSwing2Limit : AbstractChangeCharacterJointSoftJointLimit
{
    protected override void SetCharacterJointSoftJointLimit(CharacterJoint characterJoint, Galnenix.SoftJointLimit softJointLimit)
    {
        // swing2Limit is a struct, so this is a copy; the edits stay local until it is assigned
        // back below, and without that assignment the joint keeps its old limit.
        var limit = characterJoint.swing2Limit;

        limit.bounciness = softJointLimit.Bounciness;
        limit.damper = softJointLimit.Damper;
        limit.limit = softJointLimit.Limit;
        limit.spring = softJointLimit.Spring;

        characterJoint.swing2Limit = limit;
    }
}
