/*
 * Moves a joint's anchor to the Anchor vector when triggered; a missing joint reports failure.
 */
using UnityEngine;

/// <summary>
/// Changes the anchor on a joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Variables/Change Joint Anchor")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Joint/Variables/Change Joint Anchor")]
public class ChangeJointAnchor : AbstractJointEntity
{
    public Vector3 Anchor;

    protected override Galnenix.TriggerResult Trigger(Joint joint)
    {
        if (joint)
        {
            // The anchor is read in the joint body's local space, so (0, 1, 0) is one unit along
            // its local y axis.
            joint.anchor = Anchor;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
