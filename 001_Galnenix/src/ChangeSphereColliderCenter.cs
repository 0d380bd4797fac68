using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the center of an attached or targeted sphere collider(See the documentation for the SphereCollider component on <see href="http://docs.unity3d.com/Documentation/Components/class-SphereCollider.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Component/Collider/Sphere Collider/Variables/Change Sphere Collider Center")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Sphere Collider/Variables/Change Sphere Collider Center")]
public class ChangeSphereColliderCenter : AbstractSphereColliderEntity
{
    /// <summary>
    /// The new sphere center of the sphere collider.
    /// </summary>
    public Vector3 Center;

    /// <summary>
    /// Center is in the collider's local space; a missing collider fails.
    /// </summary>
    protected override TriggerResult Trigger(SphereCollider sphereCollider)
    {
        if (sphereCollider)
        {
            // Only the center moves; the radius stays the same.
            sphereCollider.center = Center;
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
