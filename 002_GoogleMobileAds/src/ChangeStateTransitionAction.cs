/*
 * An action that sets the StateManager's transitionToUse name, which takes effect at the next
 * load; a name that matches no transition falls back to the default one.
 */
using UnityEngine;



// Changes the transition used by the state manager.
[AddComponentMenu("Unity Boost/Actions/Change State Transition")]
public class ChangeStateTransitionAction : BaseAction
{
    public string transitionName = string.Empty;

    public override void DoAction()
    {
        DoChangeStateTransitionAction();
    }

    public void DoChangeStateTransitionAction()
    {
        if (transitionName != string.Empty && StateManager.instance != null)
        {
            StateManager.instance.transitionToUse = transitionName;
        }
    }
}
