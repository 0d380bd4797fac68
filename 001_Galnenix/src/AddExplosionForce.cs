using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will apply a given explosion force to the attached or targeted rigidbody(See the documentation for the Rigidbody component on <see href="http://docs.unity3d.com/Documentation/Components/class-Rigidbody.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Rigidbody/Add Explosion Force")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Add Explosion Force")]
public class AddExplosionForce : AbstractRigidbodyPerformer
{
    /// <summary>
    /// The amount of explosion force to apply to the rigidbody.
    /// </summary>
    public ExplosionForce ExplosionForce;

    /// <summary>
    /// A missing rigidbody fails before the force values are checked.
    /// </summary>
    protected override TriggerResult Trigger(Rigidbody rigidbody)
    {
        if (rigidbody)
        {
            return AddForce(rigidbody, ExplosionForce);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }

    TriggerResult AddForce(Rigidbody rigidbody, ExplosionForce explosion)
    {
        // A negative force or radius is rejected with a failed result and no force.
        if (explosion.Force >= 0 && explosion.Radius >= 0)
        {
            // Position is taken from the settings as given; UpwardsModifier and Mode are passed
            // through.
            rigidbody.AddExplosionForce(explosion.Force, explosion.Position, explosion.Radius, explosion.UpwardsModifier, explosion.Mode);
            return new TriggerResult(this, 0, true);
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
