namespace DordaRen
{
	/// <summary>
	/// How an achievement is earned: at once (BooleanAchievement).
	/// </summary>
	public enum EAchievementType
	{
		boolean = 0
	}
}
