using System;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Position force container. Force is applied at input position.
	/// </summary>
	[Serializable]
	public class PositionForce : Force
	{
		#region Inspector Members

		/// <summary>
		/// Position to add force.
		/// </summary>
		public Transform Position;

		#endregion Inspector Members
	}
}
