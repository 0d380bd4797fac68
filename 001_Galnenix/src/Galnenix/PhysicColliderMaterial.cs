using System;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Serializable inspector copy of physic material settings, applied field by field by the
	/// collider material performers.
	/// </summary>
	[Serializable]
	public class PhysicColliderMaterial
	{
		#region Inspector Members

		/// <summary>
		/// The bounce combine.
		/// </summary>
		[SerializeField]
		public PhysicMaterialCombine BounceCombine = PhysicMaterialCombine.Multiply;

		/// <summary>
		/// The bounciness.
		/// </summary>
		[SerializeField]
		public float Bounciness;

		/// <summary>
		/// The dynamic friction.
		/// </summary>
		[SerializeField]
		public float DynamicFriction;

		/// <summary>
		/// The dynamic friction2.
		/// </summary>
		[SerializeField]
		public float DynamicFriction2;

		/// <summary>
		/// The friction combine.
		/// </summary>
		[SerializeField]
		public PhysicMaterialCombine FrictionCombine = PhysicMaterialCombine.Multiply;

		/// <summary>
		/// The friction direction.
		/// </summary>
		[SerializeField]
		public Vector3 FrictionDirection;

		/// <summary>
		/// The friction direction2.
		/// </summary>
		[SerializeField]
		public Vector3 FrictionDirection2;

		/// <summary>
		/// The static friction.
		/// </summary>
		public float StaticFriction;

		/// <summary>
		/// The static friction2.
		/// </summary>
		public float StaticFriction2;

		#endregion Inspector Members
	}
}
