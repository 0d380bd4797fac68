using UnityEngine;
using Galnenix;

/// <summary>
/// Conditionally checks whether the runtime system is being played(See the documentation for the Application class on <see href="http://docs.unity3d.com/Documentation/ScriptReference/Application.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Condition/Application/Is Playing")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Condition/Application/Is Playing")]
public class IsPlaying : AbstractCondition
{
    protected override bool IsConditionSatisfied()
    {
        // Reports whether the application is in play mode.
        return UnityEngine.Application.isPlaying;
    }

    /// <summary>
    /// Play state cannot be set, so nothing is done here.
    /// </summary>
    protected override void SetConditionState(bool isConditionMet)
    { }
}
