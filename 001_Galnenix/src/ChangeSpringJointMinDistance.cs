/*
 * Sets a spring joint's minDistance from the MinDistance field, reporting failure when no joint is
 * supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the min distance for a spring joint.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Joint/Spring Joint/Variables/Change Spring Joint Min Distance")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Joint/Spring Joint/Variables/Change Spring Joint Min Distance")]
public class ChangeSpringJointMinDistance : AbstractSpringJointEntity
{
    public float MinDistance;

    protected override Galnenix.TriggerResult Trigger(SpringJoint springJoint)
    {
        if (springJoint)
        {
            // Together with maxDistance this bounds a range of separations where the spring
            // applies no force, e.g. 1 to 3 units.
            springJoint.minDistance = MinDistance;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
