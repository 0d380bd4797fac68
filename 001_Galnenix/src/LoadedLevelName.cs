using Galnenix;
using UnityEngine;

/// <summary>
/// Condition
/// </summary>
[GalnenixLogicMenu("Condition/Application/Loaded Level Name")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Loaded Level Name")]
public class LoadedLevelName : AbstractCondition
{
	#region Public Members

	/// <summary>
	/// The name of the levels
	/// </summary>
	public string[] LevelNames = new string[] { "Level1" };

	#endregion Public Members

	#region Protected Methods

	/// <summary>
	/// Checks if conditions are met.
	/// </summary>
	/// <returns>  <c>true</c> if the condition is met; otherwise, <c>false</c> </returns>
	protected override bool IsConditionSatisfied()
	{
		// Compares the exact current level name with each configured name, case-sensitive and with
		// no trimming.
		string loadedLevelName = Application.loadedLevelName;
		return IsNameTheSame(loadedLevelName);
	}

	private bool IsNameTheSame(string loadedLevelName)
	{
		// A null or empty list never matches. A null entry in the list would throw on Equals.
		return !LevelNames.IsNullOrEmpty()
		       && System.Linq.Enumerable.Any(LevelNames, levelName => levelName.Equals(loadedLevelName));
	}

	/// <summary>
	/// Setup for the condition
	/// </summary>
	/// <param name="isConditionMet">Whether to initialize for condition</param>
	protected override void SetConditionState(bool isConditionMet)
	{}

	#endregion Protected Methods
}
