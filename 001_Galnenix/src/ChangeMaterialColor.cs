/*
 * Assigns the Color field to a material's main color, failing when no material is supplied.
 */
using UnityEngine;

/// <summary>
/// Changes the color on a material.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Material/Material/Variables/Change Color")]
[Galnenix.GalnenixLogicMenuAttribute("Performer/Component/Material/Variables/Change Color")]
public class ChangeMaterialColor : AbstractMaterialEntity
{
    public Color Color = Color.white;

    protected override Galnenix.TriggerResult Trigger(Material material)
    {
        if (material)
        {
            // material.color is Unity's shorthand for the _Color shader property; the field
            // defaults to white.
            material.color = Color;

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
