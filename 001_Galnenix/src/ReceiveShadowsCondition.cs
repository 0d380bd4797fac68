using System;
using UnityEngine;
using Galnenix;

/// <summary>
/// Conditionally checks whether a renderer is actively receieving shadows(See the documentation for the Renderer component on <see href="http://docs.unity3d.com/Documentation/Components/class-Renderer.html">Unity</see> for more information).
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Render/Receive Shadows Condition")]
[GalnenixLogicMenu("Condition/Render/Receive Shadows Condition")]
public class ReceiveShadowsCondition : AbstractRendererCondition
{
    /// <summary>
    /// A null entry in the renderer array throws here.
    /// </summary>
    protected override Boolean Check(Renderer rendererToCheck)
    {
        return rendererToCheck.receiveShadows;
    }

    /// <summary>
    /// Writes the condition result back as the receive shadows flag.
    /// </summary>
    protected override void SetState(Renderer rendererToAffect, bool isConditionMet)
    {
        rendererToAffect.receiveShadows = isConditionMet;
    }
}
