namespace DordaRen
{
    /// <summary>
    /// How an achievement is earned: at once (BooleanAchievement) or by counting up to a goal
    /// (IncremetaryAchievement).
    /// </summary>
    public enum EAchievementType
    {
        boolean = 0,
        incremental
    }
}
