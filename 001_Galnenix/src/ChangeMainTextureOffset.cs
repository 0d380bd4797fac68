/*
 * Assigns the stored offset to a material's mainTextureOffset when triggered, which shifts where
 * its main texture is sampled. A missing material gives a failed result.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Changes the main texture offset for a material.
/// </summary>
[GalnenixLogicMenuAttribute("Performer/Component/Renderer/Material/Variables/Change Main Texture Offset")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Renderer/Material/Variables/Change Main Texture Offset")]
public class ChangeMainTextureOffset : AbstractMaterialEntity
{
    /// <summary>
    /// The offset is absolute, not added to the current one, so repeated triggers do not scroll the
    /// texture.
    /// </summary>
    public Vector2 Offset;

    protected override Galnenix.TriggerResult Trigger(Material material)
    {
        if (material)
        {
			material.mainTextureOffset = Offset;
            return new Galnenix.TriggerResult(this, 0, true);
        }
        else
        {
            return new Galnenix.TriggerResult(this, 0, false);
        }
    }
}
