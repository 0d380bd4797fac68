/*
 * Overwrites the given rigidbody's velocity rather than adding to it, then reports success.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Changes the linear velocity of a rigidbody.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Velocity")]
[GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Variables/Change Velocity", GalnenixLogicEntityNotification.New)]
public class ChangeVelocity : AbstractRigidbodyPerformer
{
    /// <summary>
    /// Units per second in world space. The default of zero stops the body's linear motion when
    /// applied.
    /// </summary>
    public Vector3 Velocity = Vector3.zero;

    protected override Galnenix.TriggerResult Trigger(Rigidbody target)
    {
        target.velocity = Velocity;
        return new Galnenix.TriggerResult(this, 0, true);
    }
}
