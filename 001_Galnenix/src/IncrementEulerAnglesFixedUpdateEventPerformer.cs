using UnityEngine;
using Galnenix;

//------------------------------------------------
// Custom entity for a sample game -
// DO NOT EDIT
[GalnenixLogicMenu("Event Performer/Increment Euler Angles Fixed Update")]
public class IncrementEulerAnglesFixedUpdateEventPerformer : IncrementEulerAngles
{
    public void FixedUpdate()
    {
        OnActivatedByTrigger(null);
    }
}
