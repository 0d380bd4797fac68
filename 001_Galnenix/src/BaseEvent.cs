using UnityEngine;

/// <summary>
/// Base of every event. When it fires, and only while it is enabled and every condition on its
/// game object is met, it counts the execution and triggers the entities on its linked objects,
/// in order, with the value.
/// </summary>
public abstract class BaseEvent : AbstractConditionableMonoBehaviour
{
    /// <summary>
    /// The objects whose entities run when the event fires.
    /// </summary>
    public GameObject[] GameObjectsToTrigger = new GameObject[0];

    /// <summary>
    /// Groups that run SecondsToWait after the event fired.
    /// </summary>
    public ScheduledGameObject[] ScheduledGameObjectsToTrigger = new ScheduledGameObject[0];

    /// <summary>
    /// Checks every condition on this game object once, all of them, even after one failed.
    /// </summary>
    public override bool IsConditionMet()
    {
        return AbstractCondition.AreConditionsMet(gameObject);
    }

    public override void SetCondition(bool isConditionMet)
    {
        AbstractCondition.SetConditions(gameObject, isConditionMet);
    }

    protected void ActivateEvent(object value = null)
    {
        if (enabled && IsConditionMet())
        {
            IncrementExecuteCount();
            TriggerLinks(GameObjectsToTrigger, ScheduledGameObjectsToTrigger, null, 0f, value);
        }
    }
}
