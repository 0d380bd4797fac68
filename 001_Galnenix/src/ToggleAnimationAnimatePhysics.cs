using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will toggle the animate physics state of an attached or targeted animation(See the documentation for the Animation component on <see href="http://docs.unity3d.com/Documentation/Components/class-Animation.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/Behaviour/Animation/Variables/Toggle Animation Animate Physics")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Behaviour/Animation/Variables/Toggle Animation Animate Physics")]
public class ToggleAnimationAnimatePhysics : AbstractAnimationEntityToggle
{
    /// <summary>
    /// Gives the current animatePhysics flag to the base toggle.
    /// </summary>
    protected override bool GetCurrent(Animation target)
    {
        return target.animatePhysics;
    }

    /// <summary>
    /// Writes the chosen flag, so the animation updates in step with physics when it is true.
    /// </summary>
    protected override TriggerResult SetCurrent(Animation target, bool current)
    {
        target.animatePhysics = current;
        return new TriggerResult(this, 0, true);
    }
}
