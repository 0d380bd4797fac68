/*
 * Gates trigger activation. Only an enabled component whose condition is met counts the execution
 * and passes the optional value to the subclass handler. Otherwise a failed, zero-delay result
 * comes back.
 */
using Galnenix;
using UnityEngine;

public abstract class AbstractConditionableMonobehaviourEntity : AbstractConditionableMonoBehaviour, IEntity
{
    public TriggerResult DoActivateTrigger(Component component, object value = null)
    {
        if (CanActivateTrigger())
        {
            IncrementExecuteCount();
            return OnActivatedByTrigger(value);
        }
        return new TriggerResult(this, 0f, false);
    }
    
    protected abstract TriggerResult OnActivatedByTrigger(object value);
    
    public TriggerResult DoActivateTrigger()
    {
        return DoActivateTrigger(this);
    }

    protected virtual bool CanActivateTrigger()
    {
        return enabled && IsConditionMet();
    }
}
