/*
 * Sets the speed below which a rigidbody may go to sleep.
 */
using UnityEngine;
using Galnenix;

/// <summary>
/// Changes the velocity of a RigidBody required to sleep.
/// </summary>
[Galnenix.GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Sleep Velocity", Galnenix.GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Sleep Velocity")]
public class ChangeSleepVelocity : AbstractRigidbodyPerformer
{
    public float SleepVelocity = 0.14f;

    protected override Galnenix.TriggerResult Trigger(Rigidbody target)
    {
        // The result of Clamp over 0 to positive infinity is stored back into the field, so each
        // trigger also overwrites the inspector value.
        SleepVelocity = SleepVelocity.Clamp(0, float.PositiveInfinity);
        target.sleepVelocity = SleepVelocity;
        return new Galnenix.TriggerResult(this, 0, true);
    }
}
