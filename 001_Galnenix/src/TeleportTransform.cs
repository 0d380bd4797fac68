/*
 * Moves a transform in one step from stored values. It reparents the transform, sets its world
 * position, sets its world rotation from Euler angles, then sets its local scale. A missing
 * transform gives a failed result.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Teleports the transform to a new parent, position, rotation and local scale.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Transform/Teleport")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Transform/Teleport")]
public class TeleportTransform : AbstractTransformPerformer
{
    public Transform Parent;
    public Vector3 Position;
    public Vector3 Rotation;

    public Vector3 LocalScale = new Vector3(1, 1, 1);

    protected override Galnenix.TriggerResult Trigger(Transform transformToAffect)
    {
        if (transformToAffect != null)
        {
            // The parent is set first, so the world position and rotation written next are the
            // ones that hold. Local scale comes last because it is measured against the new
            // parent. A null Parent moves the object to the scene root.
            transformToAffect.parent = Parent;
            transformToAffect.position = Position;
            transformToAffect.rotation = Quaternion.Euler(Rotation);
            transformToAffect.localScale = LocalScale;
            return new Galnenix.TriggerResult(this);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
