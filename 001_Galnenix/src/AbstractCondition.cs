using Galnenix;
using UnityEngine;

/// <summary>
/// Base of every condition. The performers and the event on the same game object run only while
/// all its conditions are met. A condition is also an entity, so a trigger can reach it; that
/// activation is gated only by enabled, not by the condition's own state, and does not check it.
/// </summary>
public abstract class AbstractCondition : Entity
{
    /// <summary>
    /// The condition's own state. Called once per check, so side effects (a cooldown spending its
    /// pass) happen once per activation that checks it.
    /// </summary>
    protected abstract bool IsConditionSatisfied();

    protected abstract void SetConditionState(bool isConditionMet);

    public override bool IsConditionMet()
    {
        return IsConditionSatisfied();
    }

    public override void SetCondition(bool isConditionMet)
    {
        SetConditionState(isConditionMet);
    }

    /// <summary>
    /// Being reached by a trigger does nothing by default and succeeds.
    /// </summary>
    protected override TriggerResult OnActivatedByTrigger(object value)
    {
        return new TriggerResult(this);
    }

    protected override bool CanActivateTrigger()
    {
        return enabled;
    }

    /// <summary>
    /// True if every condition on the object is met; each one is checked exactly once.
    /// </summary>
    public static bool AreConditionsMet(GameObject target)
    {
        bool isMet = true;
        foreach (AbstractCondition condition in target.GetComponents<AbstractCondition>())
        {
            isMet &= condition.IsConditionMet();
        }
        return isMet;
    }

    public static void SetConditions(GameObject target, bool isConditionMet)
    {
        foreach (AbstractCondition condition in target.GetComponents<AbstractCondition>())
        {
            condition.SetCondition(isConditionMet);
        }
    }
}
