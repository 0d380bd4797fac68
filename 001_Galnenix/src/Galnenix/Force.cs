using System;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Force container.
	/// </summary>
	[Serializable]
	public class Force
	{
		#region Inspector Members

		/// <summary>
		/// The force.
		/// </summary>
		public Vector3 ForceToApply;

		/// <summary>
		/// The mode.
		/// </summary>
		public ForceMode Mode = ForceMode.Acceleration;

		#endregion Inspector Members
	}
}
