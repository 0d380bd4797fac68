/*
 * Applies the configured force to the given rigidbody when triggered, choosing local or world axes
 * from the force settings, and reports success only when a rigidbody is present.
 */
using UnityEngine;

/// <summary>
/// Apply the force to its specified rigidbody.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Add Force")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Add Force")]
public class AddForce : AbstractRigidbodyPerformer
{
    public Galnenix.RigidbodyForce Force;

    protected override Galnenix.TriggerResult Trigger(Rigidbody rigidbody)
    {
        if (rigidbody)
        {
            // Self applies ForceToApply along the body's own axes, World along global axes; a
            // Relative value matching neither case adds no force but still returns success.
            switch (Force.Relative)
            {
                case Galnenix.RelativeForce.Self:
                    Debug.LogError("adding self force");
                    rigidbody.AddRelativeForce(Force.ForceToApply, Force.Mode);
                    break;

                case Galnenix.RelativeForce.World:
                    Debug.LogError("adding world force");
                    rigidbody.AddForce(Force.ForceToApply, Force.Mode);
                    break;
            }

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
