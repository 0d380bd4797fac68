using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Test the type of the version of Unity.
	/// </summary>
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Unity Version")]
	[GalnenixLogicMenu("Condition/Application/Unity Version")]
	public class UnityVersion : AbstractCondition
	{
		/// <summary>
		/// Types of ways to check the version.
		/// </summary>
		public enum VersionUsage
		{
			/// <summary>
			/// Check if version is exact.
			/// </summary>
			ExactVersion = 0,
			/// <summary>
			/// Check if version only checks for the major version.
			/// </summary>
			MajorVersion = 1,
			/// <summary>
			/// Check if version only checks for the major and minor version.
			/// </summary>
			MajorAndMinorVersion = 2
		}

		/// <summary>
		/// Separates the parts of the version text, for example "3.3.0f4" gives "3", "3", "0f4".
		/// </summary>
		private const char SplitSeparator = '.';

		/// <summary>
		/// The version to compare the version to.
		/// </summary>
		public string Version = "3.3.0f4";

		/// <summary>
		/// The method to use when comparing the version.
		/// </summary>
		public VersionUsage Usage = VersionUsage.MajorVersion;

		protected override bool IsConditionSatisfied()
		{
			return IsVersionCorrect();
		}

		/// <summary>
		/// The engine version cannot be changed, so forcing the state does nothing.
		/// </summary>
		protected override void SetConditionState(bool isConditionMet)
		{
		}

		private bool IsVersionCorrect()
		{
			switch (Usage)
			{
				case VersionUsage.ExactVersion:
					return ExactVersion();
				case VersionUsage.MajorVersion:
					return MajorVersion();
				case VersionUsage.MajorAndMinorVersion:
					return MajorAndMinorVersion();
				default:
					// Unknown enum values count as a mismatch.
					return false;
			}
		}

		private bool ExactVersion()
		{
			// Requires the full string to match, build suffix included.
			return !string.IsNullOrEmpty(Version) && Application.unityVersion.Equals(Version);
		}

		private bool MajorAndMinorVersion()
		{
			string[] versionParts = Version.Split(new char[] { SplitSeparator });

			// A Version without a dot has no minor part and never matches.
			if (versionParts.Length > 1)
			{
				string majorVersion = versionParts[0];
				string minorVersion = versionParts[1];
				// Prefix test on text, so "3.3" also matches a running "3.30".
				return !string.IsNullOrEmpty(Version) && Application.unityVersion.StartsWith(majorVersion + SplitSeparator + minorVersion);
			}

			return false;
		}

		private bool MajorVersion()
		{
			// A null Version throws here, before the empty check below.
			string[] versionParts = Version.Split(new char[] { SplitSeparator });

			if (!versionParts.IsNullOrEmpty())
			{
				string majorVersion = versionParts[0];
				// Prefix test on text, so "3" also matches "30.1".
				return !string.IsNullOrEmpty(Version) && Application.unityVersion.StartsWith(majorVersion);
			}

			return false;
		}
	}
}
