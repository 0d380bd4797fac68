/*
 * Exposes a renderer's castShadows flag as a condition: Check reads the flag, and SetState writes
 * the requested condition state straight back onto it.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Condition/Render/Cast Shadows Condition")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Render/Cast Shadows Condition")]
	public class CastShadowsCondition : AbstractRendererCondition
	{
	    protected override bool Check(Renderer rendererToCheck)
	    {
		    return rendererToCheck.castShadows;
	    }
	    
	    protected override void SetState(Renderer rendererToAffect, bool isConditionMet)
	    {
		    rendererToAffect.castShadows = isConditionMet;
	    }
    }
