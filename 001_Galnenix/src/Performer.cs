using Galnenix;
using UnityEngine;

/// <summary>
/// Base of every performer. It runs only while enabled and while every condition on its game
/// object is met; once it succeeded, its linked objects are triggered with the same value after
/// the result's wait.
/// </summary>
public abstract class Performer : Entity
{
    /// <summary>
    /// The objects whose entities run after this performer succeeded.
    /// </summary>
    public GameObject[] GameObjectsToTrigger = new GameObject[0];

    /// <summary>
    /// Groups that run after the same wait plus their own SecondsToWait.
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

    public override void ContinueChain(TriggerResult result, object value)
    {
        if (result.IsSuccessful)
        {
            TriggerLinks(GameObjectsToTrigger, ScheduledGameObjectsToTrigger, result.Wait, result.TimeToExecute, value);
        }
    }
}
