using System.Linq;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Tests if the application is running in any of the required platforms.
	/// </summary>
	[GalnenixLogicMenu("Condition/Application/Is Platform")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Is Platform")]
	public class IsPlatform : AbstractCondition
	{
		/// <summary>
		/// The runtime platforms to check against.
		/// </summary>
		public RuntimePlatform[] Platform = new RuntimePlatform[] { 
			RuntimePlatform.WindowsPlayer,
			RuntimePlatform.OSXPlayer
		};

		protected override bool IsConditionSatisfied()
		{
			return IsSelectedPlatform();
		}

		private bool IsSelectedPlatform()
		{
			// An empty or null list never matches.
			return !Platform.IsNullOrEmpty() && Platform.Any(platform => Application.platform == platform);
		}

		protected override void SetConditionState(bool isConditionMet)
		{			
		}
	}
}
