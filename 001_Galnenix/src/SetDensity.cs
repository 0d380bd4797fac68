/*
 * Recomputes a target Rigidbody's mass from the volume of its colliders and the inspector Density
 * when triggered, and fails when no rigidbody is given.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Set Density"), GalnenixLogicMenu("Performer/Component/Rigidbody/Set Density")]
public class SetDensity : AbstractRigidbodyPerformer
{
    /// <summary>
    /// No default is set, so Density starts at 0.
    /// </summary>
    public float Density;

    protected override TriggerResult Trigger(Rigidbody rigidbody)
    {
        if (rigidbody)
        {
            rigidbody.SetDensity(Density);

            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
