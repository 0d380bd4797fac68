/*
 * Supplies an input event's check by asking Galnenix.Input whether the given buttons are down.
 */
using Galnenix;
using UnityEngine;

[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Event/Input/Button Down")]
[GalnenixLogicMenu("Event/Input/Button Down")]
public class ButtonDownEvent : BaseInputEvent
{
    protected override bool CheckInput(params string[] inputs)
    {
        return Galnenix.Input.ButtonDown(inputs);
    }
}
