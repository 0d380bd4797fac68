using Galnenix;

/// <summary>
/// Anything that EntityUtility triggers on a linked game object: performers and conditions.
/// </summary>
public abstract class Entity : AbstractConditionableMonobehaviourEntity
{
    /// <summary>
    /// Called by EntityUtility right after each activation with its result, so the chain can go on
    /// from here. Entities without outgoing links do nothing.
    /// </summary>
    public virtual void ContinueChain(TriggerResult result, object value)
    {
    }
}
