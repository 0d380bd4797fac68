using System.Collections;
using Galnenix;
using UnityEngine;

/// <summary>
/// Root of every logic component: keeps the node data with the execution count, and runs the
/// outgoing links of events and performers.
/// </summary>
public abstract class GalnenixLogicMonoBehaviour : MonoBehaviour
{
    /// <summary>
    /// Node editor data; ExecuteCount counts the activations that ran.
    /// </summary>
    public GalnenixLogicProperties LogicProperties = new GalnenixLogicProperties();

    public virtual void Start()
    {
    }

    protected void IncrementExecuteCount()
    {
        LogicProperties.ExecuteCount++;
    }

    /// <summary>
    /// Triggers the entities on the linked objects with the value once the wait has passed: first
    /// the instruction, if any, then the seconds. With no wait they run at once. Each scheduled
    /// group runs its own SecondsToWait after that.
    /// </summary>
    protected void TriggerLinks(GameObject[] gameObjectsToTrigger, ScheduledGameObject[] scheduledGameObjects, YieldInstruction wait, float seconds, object value)
    {
        StartLinks(gameObjectsToTrigger, wait, seconds, value);
        if (scheduledGameObjects != null)
        {
            foreach (ScheduledGameObject scheduled in scheduledGameObjects)
            {
                StartLinks(scheduled.GameObjectsToTrigger, wait, seconds + scheduled.SecondsToWait, value);
            }
        }
    }

    private void StartLinks(GameObject[] gameObjectsToTrigger, YieldInstruction wait, float seconds, object value)
    {
        if (gameObjectsToTrigger == null)
        {
            return;
        }
        if (wait == null && seconds <= 0f)
        {
            EntityUtility.TriggerGameObjectEntities(this, gameObjectsToTrigger, value);
        }
        else
        {
            StartCoroutine(TriggerAfterWait(gameObjectsToTrigger, wait, seconds, value));
        }
    }

    private IEnumerator TriggerAfterWait(GameObject[] gameObjectsToTrigger, YieldInstruction wait, float seconds, object value)
    {
        if (wait != null)
        {
            yield return wait;
        }
        float end = Time.time + seconds;
        while (Time.time < end)
        {
            yield return null;
        }
        EntityUtility.TriggerGameObjectEntities(this, gameObjectsToTrigger, value);
    }
}
