/*
 * Sets the interpolation mode of a target Rigidbody on each trigger and reports success; the
 * default mode is None.
 */
using UnityEngine;

using Galnenix;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Change Interpolation"), GalnenixLogicMenu("Performer/Component/Rigidbody/Variables/Change Interpolation", GalnenixLogicEntityNotification.New)]
public class ChangeInterpolation : AbstractRigidbodyPerformer
{
    /// <summary>
    /// Interpolate and Extrapolate smooth the rendered motion between physics steps, and None turns
    /// that smoothing off.
    /// </summary>
    public RigidbodyInterpolation Interpolation = RigidbodyInterpolation.None;

    protected override TriggerResult Trigger(Rigidbody target)
    {
        target.interpolation = Interpolation;

        return new TriggerResult(this, 0.0f, true);
    }
}
