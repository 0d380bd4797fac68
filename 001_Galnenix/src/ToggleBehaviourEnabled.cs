using System;
using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will toggle the enabled state of behaviours attached to a specific game object.
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Toggle Behaviour Enabled")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Toggle Behaviour Enabled")]
public class ToggleBehaviourEnabled : Performer
{
    /// <summary>
    /// The game objects whose behaviours to affect.
    /// </summary>
    [OutgoingTarget]
    public GameObject[] GameObjectsToAffect = new GameObject[1];

    /// <summary>
    /// How the enabled state of the behaviours is changed.
    /// </summary>
    public ToggleType Toggle = ToggleType.Toggle;
    
    /// <summary>
    /// Whether to affect the given object's child's behaviours recursively.
    /// </summary>
    public bool AffectChildrenRecursively = false;

    /// <summary>
    /// The result starts as a success and folds in one result per object, so one failing behaviour
    /// is recorded without stopping the rest.
    /// </summary>
    protected override TriggerResult OnActivatedByTrigger(object value)
    {
        TriggerResult result = new TriggerResult(this, 0, true);
        // A null array entry, including the default single empty slot, adds a failure.
        foreach (GameObject gameObject in GameObjectsToAffect)
        {
            if (gameObject == null)
            {
                result.AddResult(new TriggerResult(this, 0, false));
            }
            // Recursive mode walks the whole child hierarchy, so every nested behaviour is toggled
            // too.
            else if (AffectChildrenRecursively)
            {
                Behaviour[] behaviorComponents = gameObject.GetComponentsInChildren<Behaviour>();
                result.AddResult(ToggleBehaviour(behaviorComponents));
            }
            else
            {
                Behaviour[] behaviorComponents = gameObject.GetComponents<Behaviour>();
                result.AddResult(ToggleBehaviour(behaviorComponents));
            }

        }
        return result;
    }

    /// <summary>
    /// Each behaviour adds its own result: a null entry adds a failure, a live one a success.
    /// </summary>
    protected TriggerResult ToggleBehaviour(params Behaviour[] behavioursToToggle)
    {
        TriggerResult result = new TriggerResult(this, 0, true);
        foreach (Behaviour targetBehaviour in behavioursToToggle)
        {
            TriggerResult behaviourResult = new TriggerResult(this, 0, false);
            if (targetBehaviour != null)
            {
                Boolean currentEnabled = targetBehaviour.enabled;
                // The new state comes from the Toggle mode and the current state, so each
                // behaviour is flipped on its own.
                Boolean newEnabled = ToggleUtility.GetToggle(Toggle, currentEnabled);
                targetBehaviour.enabled = newEnabled;
                behaviourResult = new TriggerResult(this, 0, true);
            }
            result.AddResult(behaviourResult);
        }
        return result;
    }
}
