/*
 * Base for scene-switch transitions. Each frame, Update runs Entering or Exiting according to
 * transitionState. isTransitioning is true whenever that state is not NA, and StateManager uses it
 * to refuse new loads. Subclasses set the state and raise transitionPeakedCallback at the switch
 * point.
 */
using UnityEngine;


public class StateTransition : MonoBehave
{
    public enum ESwitchState
    {
        NA,
        transitionEntering,
        transitionExiting

    }

    public string transitionName = string.Empty;

    [HideInInspector]
    public bool allowExit;

    public bool disableTransitionObjNotInUse = true;

    public StandardDelegates.BlankDelegate transitionPeakedCallback;

    protected ESwitchState transitionState;

    public bool isTransitioning
    {
        get { return transitionState != ESwitchState.NA; }
    }

    public virtual void DisplayTransitionEnter(bool exitAndInform)
    {
    }

    public virtual void DisplayTransitionExit()
    {
    }

    public virtual void Enter()
    {
    }

    public virtual void Entering()
    {
    }

    public virtual void Exiting()
    {
    }

    public virtual void Update()
    {
        switch (transitionState)
        {
            case ESwitchState.NA:
                //don't do anything
                break;

            case ESwitchState.transitionEntering:
                Entering();
                break;

            case ESwitchState.transitionExiting:
                Exiting();
                break;
        }
    }
}
