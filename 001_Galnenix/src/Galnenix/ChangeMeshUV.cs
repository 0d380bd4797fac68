using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Changes the UV of the selected meshes.
	/// </summary>
	[GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Mesh UV")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Mesh UV")]
	public class ChangeMeshUV : AbstractMeshPerformer
	{
		/// <summary>
		/// The new UV coordinates of the mesh.
		/// </summary>
		public Vector2[] UV;

		protected override TriggerResult Trigger(Mesh meshToAffect)
		{
			if (meshToAffect != null)
			{
				// UV length must match the mesh's vertex count; Unity rejects mismatched arrays.
				meshToAffect.uv = UV;
				return new TriggerResult(this, 0.0f, true);
			}

			return new TriggerResult(this, 0.0f, false);
		}
	}
}
