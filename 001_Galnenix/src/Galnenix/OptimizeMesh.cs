using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Optimize mesh for display by optimizing triangle ordering and vertex cache arrangement.
	/// </summary>
	[GalnenixLogicMenu("Performer/Object/Mesh/Optimize Mesh")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Optimize Mesh")]
	public class OptimizeMesh : AbstractMeshPerformer
	{
		protected override TriggerResult Trigger(Mesh meshToAffect)
		{
			if (meshToAffect)
			{
				// Reorders the mesh data in place.
				meshToAffect.Optimize();
				return new TriggerResult(this, 0.0f, true);
			}

			return new TriggerResult(this, 0.0f, false);
		}
	}
}
