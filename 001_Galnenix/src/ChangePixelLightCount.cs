using UnityEngine;
using Galnenix;

/// <summary>
/// This logic will change the pixel light count of the quality settings(See the documentation for the QualitySettings component on <see href="http://docs.unity3d.com/Documentation/ScriptReference/QualitySettings.html">Unity</see> for more information).
/// </summary>
[GalnenixLogicMenu("Performer/QualitySettings/Change Pixel Light Count")]
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/QualitySettings/Change Pixel Light Count")]
public class ChangePixelLightCount : Performer
{
    /// <summary>
    /// The new value of pixel light count.
    /// </summary>
    public int PixelLightCount = 1;

    /// <summary>
    /// The setting is global, so every camera and scene using the current quality level is
    /// affected.
    /// </summary>
    protected override TriggerResult OnActivatedByTrigger(object value = null)
    {
        // Only a count is set here; the value is not checked against any range.
        QualitySettings.pixelLightCount = PixelLightCount;
        return new TriggerResult(this, 0, true);
    }
}
