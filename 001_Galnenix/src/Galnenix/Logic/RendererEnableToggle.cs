using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Renderer/Renderer Enable Toggle"), GalnenixLogicMenu("Performer/Component/Renderer/Renderer Enable Toggle")]
	public class RendererEnableToggle : AbstractRendererPerformerToggle
	{
		public bool AffectChildrenRecursively = false;
		protected override bool GetCurrent(Renderer target)
		{
			return target.enabled;
		}

		/// <summary>
		/// The target is written before the children, and a child failure is added into the same
		/// result.
		/// </summary>
		protected override TriggerResult SetCurrent(Renderer target, bool current)
		{
			target.enabled = current;
			TriggerResult result = new TriggerResult(this, 0f, true);

			if(AffectChildrenRecursively)
			{
				AffectChildren (target, result);
			}

			return result;
		}

		/// <summary>
		/// The children's renderers are toggled on their own state, each going on to its own
		/// children; a child without a renderer is passed through to its children.
		/// </summary>
		private void AffectChildren(Component target, TriggerResult result)
		{
			Transform targetTransform = target.transform;
			int childCount =  targetTransform.GetChildCount();
			for (int i = 0; i < childCount; i++) 
			{
				Transform child = targetTransform.GetChild(i);
				Renderer[] renderers = child.GetComponents<Renderer>();

				result.AddResult(ToggleRenderer(renderers));
				if (renderers.Length == 0)
				{
					AffectChildren(child, result);
				}
			}
		}
	}
}
