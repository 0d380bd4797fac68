using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Is the renderer visible in any camera?
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Render/Is Visible")]
	[GalnenixLogicMenu("Condition/Render/Is Visible")]
	public class IsVisible : AbstractRendererCondition
	{
		/// <summary>
		/// True while any camera, including the scene view camera in the editor, renders this
		/// renderer.
		/// </summary>
		protected override bool Check(Renderer rendererToCheck)
		{
			return rendererToCheck.isVisible;
		}

		/// <summary>
		/// Visibility comes from the renderer, so forcing the condition state has no effect.
		/// </summary>
		protected override void SetState(Renderer rendererToAffect, bool isConditionMet)
		{
			// It is not possible to set the visibility.
		}
	}
}
