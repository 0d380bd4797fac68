/*
 * Assigns the inspector lightmap index to the renderer and reports success; Unity uses -1 to mean
 * the renderer has no lightmap.
 */
using System;
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Render/Variables/Change Lightmap Index")]
	public class ChangeLightmapIndex : AbstractRendererPerformer
	{
        public int LightMapIndex;

		protected override TriggerResult Trigger(Renderer rendererToAffect)
		{
			rendererToAffect.lightmapIndex = LightMapIndex;
			return new TriggerResult(this, 0f, true);
		}
	}
