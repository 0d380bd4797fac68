/*
 * Sets which layers a target light affects by assigning an inspector LayerMask to its culling
 * mask, and fails when no light is given.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Performer/Behaviour/Light/Variables/Change Light Culling Mask"), AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Light/Variables/Change Light Culling Mask")]
public class ChangeLightCullingMask : AbstractLightEntity
{
    public LayerMask CullingMask;

    protected override TriggerResult Trigger(Light light)
    {
        if (light)
        {
            // A LayerMask converts implicitly to its int bit mask, which has one bit per layer.
            light.cullingMask = CullingMask;
            return new TriggerResult(this, 0.0f, true);
        }
        else
        {
            return new TriggerResult(this, 0.0f, false);
        }
    }
}
