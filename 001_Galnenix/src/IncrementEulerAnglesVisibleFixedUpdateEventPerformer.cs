/*
 * Runs the inherited IncrementEulerAngles step on every physics tick, but only while this object's
 * Renderer is visible, by switching enabled from the visibility callbacks.
 */
using UnityEngine;

using Galnenix;

[GalnenixLogicMenu("Event Performer/Increment Euler Angles Visible Fixed Update")]
public class IncrementEulerAnglesVisibleFixedUpdateEventPerformer : IncrementEulerAngles
{
    public void Start()
    {
        base.Start();
        // This needs a Renderer on the same GameObject.
        if (!base.GetComponent<Renderer>().isVisible)
        {
            enabled = false;
        }
    }

    public void OnBecameVisible()
    {
        enabled = true;
    }

    public void OnBecameInvisible()
    {
        enabled = false;
    }

    public void FixedUpdate()
    {
        OnActivatedByTrigger(null);
    }
}
