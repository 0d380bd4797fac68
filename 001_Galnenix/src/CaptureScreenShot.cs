/*
 * Requests a screenshot saved under FileName when triggered.
 */
using UnityEngine;

/// <summary>
/// Captures a screen shot and stores it in a filename.
/// </summary>
[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Application/Capture Screen Shot")]
[Galnenix.GalnenixLogicMenu("Performer/Application/Capture Screen Shot")]
public class CaptureScreenShot : Performer
{
    public string FileName = "Screenshot_ponh.png";

    protected override Galnenix.TriggerResult OnActivatedByTrigger(object value = null)
    {
        // A null or empty name skips the capture and reports failure; any other name goes to
        // ScreenCapture.CaptureScreenshot unchanged and the result is success.
        if (!string.IsNullOrEmpty(FileName))
        {
            ScreenCapture.CaptureScreenshot(FileName);

            return new Galnenix.TriggerResult(this, 0, true);
        }
        else return new Galnenix.TriggerResult(this, 0, false);
    }
}
