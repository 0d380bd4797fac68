/*
 * Overwrites a targeted Rigidbody's position and rotation constraints with the configured set and
 * reports immediate success. The default, None, leaves every axis free.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Constraints")]
[GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Constraints", GalnenixLogicEntityNotification.New)]
public class ChangeConstraints : AbstractRigidbodyPerformer
{
    public RigidbodyConstraints Constraints = RigidbodyConstraints.None;

    protected override TriggerResult Trigger(Rigidbody target)
    {
        target.constraints = Constraints;
        return new TriggerResult(this, 0f, true);
    }
}
