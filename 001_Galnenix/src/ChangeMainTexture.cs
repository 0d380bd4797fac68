/*
 * Swaps the main texture of each listed material for one chosen texture.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Renderer/Material/Variables/Change Main Texture")]
[GalnenixLogicMenu("Performer/Component/Renderer/Material/Variables/Change Main Texture")]
public class ChangeMainTexture : AbstractMaterialEntity {

	public Texture2D TextureToSwapWith;

	protected override TriggerResult Trigger(Material material) {
		// Fails for a missing material or a missing texture, so a null texture never clears the
		// slot.
		if (material && TextureToSwapWith) {
			material.mainTexture = TextureToSwapWith;
            return new TriggerResult(this, 0f, true);
		}
        return new TriggerResult(this, 0f, false);
    }
}
