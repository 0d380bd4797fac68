/*
 * Runs a scene-switch transition with a Unity Animation. DisplayTransitionEnter plays the enter
 * clip, and the base Update calls Entering or Exiting each frame according to transitionState.
 * When the enter clip stops, Entering raises the peak callback so the scene can change. Exiting
 * then looks for StateParent objects and, once some exist and allowExit is set, plays the exit
 * clip. When that clip ends, the state returns to NA.
 */
using UnityEngine;


public class AnimationTransition : StateTransition
{
    public Animation transitionAnimation;

    public string enterAnimation = "enter";

    public string exitAnimation = "exit";

    public bool reverseEnterAnimationOnExit;

    private float waitTimer;

    private bool isChecked;

    private bool hasStartedExiting;

    public override void DisplayTransitionEnter(bool exitAndInform)
    {
        // Start entering animation.
        transitionAnimation.gameObject.SetActiveRecursively(true);

        // A reversed exit leaves the enter clip's speed at -1, so it is set back to play forwards.
        if (reverseEnterAnimationOnExit)
        {
            transitionAnimation[enterAnimation].speed = 1f;
        }
        transitionAnimation.Play(enterAnimation);

        // Inform the state manager this has occured.
        if (exitAndInform)
        {
            // Without exitAndInform the clip still plays, but the state is not changed, so
            // Entering never runs and no peak callback fires.
            transitionState = ESwitchState.transitionEntering;
        }
        hasStartedExiting = false;
    }

    public override void DisplayTransitionExit()
    {
        // Start exiting animation.
        if (reverseEnterAnimationOnExit)
        {
            // The enter clip is played backwards from its last frame and serves as the exit clip.
            transitionAnimation[enterAnimation].speed = -1f;
            transitionAnimation[enterAnimation].time = transitionAnimation[enterAnimation].length;
            transitionAnimation.Play(enterAnimation);
        }
        else
        {
            transitionAnimation.Play(exitAnimation);
        }
        transitionState = ESwitchState.transitionExiting;
    }

    public override void Entering()
	{
        if (!transitionAnimation.isPlaying)
        {
            transitionState = ESwitchState.transitionExiting;
            // This is set before the callback. In async mode the manager's Transition clears it
            // again until loading finishes.
            allowExit = true;
            if (transitionPeakedCallback != null)
            {
                transitionPeakedCallback();
            }
            isChecked = false;
            waitTimer = 0f;
        }
	}

    public override void Exiting()
	{
        // After a short delay, check that state objects of the new scene exist.
        waitTimer += deltaTime;
        // The search repeats about every 0.1 s, roughly every seventh frame at 60 fps, until
        // StateParent objects of the new scene are found.
        if (waitTimer > .1f && !isChecked)
        {
            StateParent[] stateMachines = (StateParent[])FindObjectsOfType(typeof(StateParent));
            if (stateMachines.Length > 0)
            {
                isChecked = true;
            }
            waitTimer = 0f;
        }

        // Start transitioning out after checks, and only if entering
        // had finished.
        if (isChecked && allowExit && !hasStartedExiting)
        {
            // This is latched so the exit clip starts once, not on every frame.
            hasStartedExiting = true;
            DisplayTransitionExit();
        }

        // Animation eventually finished.
        if (!transitionAnimation.isPlaying && hasStartedExiting)
        {
            transitionState = ESwitchState.NA;

            // DisplayTransitionEnter reactivates the object for the next transition.
            if (disableTransitionObjNotInUse)
            {
                transitionAnimation.gameObject.SetActiveRecursively(false);
            }
        }
	}
}
