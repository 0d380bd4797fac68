using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Changes the amount of air resistance affecting this rigidbody. 
/// When velocity is zero the drag will have no effect, 
/// while the higher the drag the quicker the object will slow down when moving.
/// See: http://docs.unity3d.com/Documentation/ScriptReference/Rigidbody-drag.html
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Variables/Change Drag", GalnenixLogicEntityNotification.New)]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Drag")]
public class ChangeDrag : AbstractRigidbodyPerformer
{
    public float Drag = 0;

    /// <summary>
    /// The target is used without a null check, so a missing rigidbody throws here. A drag of zero
    /// means no air resistance.
    /// </summary>
    protected override Galnenix.TriggerResult Trigger(Rigidbody target)
    {
        target.drag = Drag;
        return new Galnenix.TriggerResult(this, 0, true);
    }
}
