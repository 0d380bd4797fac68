using Galnenix;

//------------------------------------------------
/// <summary>
/// Abstract monobehaviour for handling conditions.
/// </summary>
public abstract class AbstractConditionableMonoBehaviour : GalnenixLogicMonoBehaviour, ICondition
{
    /// <summary>
    /// Implementations report whether their condition currently holds.
    /// </summary>
    public abstract bool IsConditionMet();

    public abstract void SetCondition(bool isConditionMet);
}
