using UnityEngine;

namespace Galnenix
{
	[System.Serializable]
	//- Class to contain a transform to spawn an object at
	public class InstantiatePosition
	{
		public Transform PositionToInstantiateAt;
		public bool UseScale = false;

		/// <summary>
		/// Each getter reads the referenced transform directly, so the transform must be assigned.
		/// </summary>
		public Vector3 GetSpawnPosition()
		{
			return PositionToInstantiateAt.position;
		}

		public Quaternion GetSpawnRotation()
		{
			return PositionToInstantiateAt.rotation;
		}

		/// <summary>
		/// Returns localScale, so a parented spawn point gives its scale relative to its parent.
		/// </summary>
		public Vector3 GetSpawnScale()
		{
			return PositionToInstantiateAt.localScale;
		}
	}
}
