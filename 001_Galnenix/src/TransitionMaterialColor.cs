using System;
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will transition the color of an attached or targeted material over some predefined number of seconds.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Material/Material/Variables/Transition Color")]
[GalnenixLogicMenu("Performer/Component/Material/Variables/Transition Color")]
public class TransitionMaterialColor : AbstractMaterialEntity
{
    /// <summary>
    /// The number of seconds it takes for the transition to be complete.
    /// </summary>
    public float TransitionTime = 1.0f;

    /// <summary>
    /// The new color of the material.
    /// </summary>
    public Color Color;
    /// <summary>
    /// Holds the color read at trigger time, the start point of the lerp.
    /// </summary>
    private Color previousColor;

    protected override TriggerResult Trigger(Material material)
    {
        if (material)
        {
            previousColor = material.color;
            // The coroutine runs over TransitionTime seconds while this result returns at once.
            return new TriggerResult(this, StartCoroutine(ColorTransition.LerpMaterialColor(material, previousColor, Color, TransitionTime)));
        }
        else
        {
            return new TriggerResult(this, 0, false);
        }
    }
}
