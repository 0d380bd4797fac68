using System;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Physic collider material.
	/// </summary>
	[Serializable]
	public class PhysicColliderMaterial
	{
		#region Inspector Members

		/// <summary>
		/// The bounce combine.
		/// </summary>
		public PhysicMaterialCombine BounceCombine = PhysicMaterialCombine.Multiply;

		/// <summary>
		/// The bounciness.
		/// </summary>
		public float Bounciness;

		/// <summary>
		/// The dynamic friction.
		/// </summary>
		public float DynamicFriction;

		/// <summary>
		/// The dynamic friction2.
		/// </summary>
		public float DynamicFriction2;

		/// <summary>
		/// The friction combine.
		/// </summary>
		public PhysicMaterialCombine FrictionCombine = PhysicMaterialCombine.Multiply;

		/// <summary>
		/// The friction direction.
		/// </summary>
		public Vector3 FrictionDirection;

		/// <summary>
		/// The friction direction2.
		/// </summary>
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
