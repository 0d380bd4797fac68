/*
 * Connects a rigidbody's useConeFriction flag to the toggle base. The base reads the flag through
 * GetCurrent, works out the new value from the toggle mode and stores it through SetCurrent.
 */
using UnityEngine;
using Galnenix;

//------------------------------------------------
/// <summary>
/// Toggles the use of cone friction for the target rigidbody.
/// See: http://docs.unity3d.com/Documentation/ScriptReference/Rigidbody-useConeFriction.html
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Variables/Use Cone Friction")]
[GalnenixLogicMenuAttribute("Performer/Component/Rigidbody/Variables/Use Cone Friction", GalnenixLogicEntityNotification.New)]
public class UseConeFrictionToggle : AbstractRigidbodyToggle
{
    protected override bool GetCurrent(Rigidbody target)
    {
        return target.useConeFriction;
    }

    /// <summary>
    /// Despite its name, current is the value to write. For example, it is false when Toggle mode
    /// flips a flag that was true.
    /// </summary>
    protected override Galnenix.TriggerResult SetCurrent(Rigidbody target, bool current)
    {
        target.useConeFriction = current;
        return new Galnenix.TriggerResult(this);
    }
}
