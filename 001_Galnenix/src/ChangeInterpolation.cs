using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Interpolation"), GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Interpolation", GalnenixLogicEntityNotification.New)]
public class ChangeInterpolation : AbstractRigidbodyPerformer
{
    /// <summary>
    /// The class name says interpolation, but this sets the inertia tensor.
    /// </summary>
    public Vector3 InertiaTensor = Vector3.zero;

    protected override TriggerResult Trigger(Rigidbody target)
    {
        // Assigning a tensor replaces the one computed from the colliders.
        target.inertiaTensor = InertiaTensor;

        return new TriggerResult(this, 0.0f, true);
    }
}
