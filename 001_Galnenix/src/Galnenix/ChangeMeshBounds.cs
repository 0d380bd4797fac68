using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Changes the bounds of the selected meshes.
	/// </summary>
	[GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Mesh Bounds")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh Bounds")]
	public class ChangeMeshBounds : AbstractMeshPerformer
	{
		/// <summary>
		/// The new boundary of the mesh.
		/// </summary>
        public Galnenix.Bounds Bounds;
		
		protected override TriggerResult Trigger(Mesh meshToAffect)
		{
			if (meshToAffect)
			{
				// Bounds is a struct, so it is edited as a copy and assigned back.
				var bounds = meshToAffect.bounds;
				// Each setter recomputes the box, so only the last one, Size around the current
				// center, decides the result.
				bounds.center = Bounds.Center;
				bounds.extents = Bounds.Extents;
				bounds.max = Bounds.Max;
				bounds.min = Bounds.Min;
				bounds.size = Bounds.Size;
				meshToAffect.bounds = bounds;

				return new TriggerResult(this, 0.0f, true);
			}

			return new TriggerResult(this, 0.0f, false);
		}
	}
}
