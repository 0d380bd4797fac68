/*
 * Replaces the bind pose matrices of each mesh with the BindPoses array, and fails only when the
 * mesh reference is null or destroyed.
 */
using UnityEngine;

namespace Galnenix.Logic
{
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Object/Mesh/Variables/Change Bind Poses"), GalnenixLogicMenu("Performer/Object/Mesh/Variables/Change Bind Poses")]
	public class ChangeBindPoses : AbstractMeshPerformer
	{
		public Matrix4x4[] BindPoses;

		protected override TriggerResult Trigger(Mesh meshToAffect)
		{
			if (meshToAffect)
			{
				meshToAffect.bindposes = BindPoses;
				return new TriggerResult(this, 0f, true);
			}
			return new TriggerResult(this, 0f, false);
		}
	}
}
