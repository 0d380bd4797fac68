/*
 * Caps a target Rigidbody's angular speed at an inspector value when triggered, and reports
 * success.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Max Angular Velocity"), GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Max Angular Velocity", GalnenixLogicEntityNotification.New)]
public class ChangeMaxAngularVelocity : AbstractRigidbodyPerformer
{
    public float MaxAngularVelocity = 7.0f;

    protected override TriggerResult Trigger(Rigidbody target)
    {
        // The clamp writes back to the field, so a negative setting such as -3 becomes 0 for this
        // trigger and every later one.
        MaxAngularVelocity = MaxAngularVelocity.Clamp(0, float.PositiveInfinity);

        target.maxAngularVelocity = MaxAngularVelocity;

        return new TriggerResult(this, 0.0f, true);
    }
}
