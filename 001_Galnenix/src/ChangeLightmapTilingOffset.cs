/*
 * Packs the inspector scale and offset into the renderer's lightmap scale and offset, and reports
 * success.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Render/Variables/Change Lightmap Tiling Offset")]
	public class ChangeLightmapTilingOffset : AbstractRendererPerformer
	{
        public Vector2 Scale;
        public Vector3 Offset;

		protected override TriggerResult Trigger(Renderer rendererToAffect)
		{
            // Only x and y of Offset are used, so Scale (2, 2) and Offset (0.5, 0, 9) give (2, 2,
            // 0.5, 0).
            rendererToAffect.lightmapScaleOffset = new Vector4(Scale.x, Scale.y, Offset.x, Offset.y);
			return new TriggerResult(this, 0f, true);
		}
	}
