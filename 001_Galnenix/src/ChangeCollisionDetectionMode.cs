/*
 * Sets a targeted Rigidbody's collision detection mode to the configured value, Discrete by
 * default. The Rigidbody arrives from the base performer, and the result reports success without
 * waiting.
 */
using Galnenix;
using UnityEngine;

[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Collision Detection Mode", GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Collision Detection Mode")]
public class ChangeCollisionDetectionMode : AbstractRigidbodyPerformer
{
    public CollisionDetectionMode CollisionDetectionMode = CollisionDetectionMode.Discrete;

    protected override TriggerResult Trigger(Rigidbody target)
    {
        target.collisionDetectionMode = CollisionDetectionMode;
        return new TriggerResult(this, 0f, true);
    }
}
