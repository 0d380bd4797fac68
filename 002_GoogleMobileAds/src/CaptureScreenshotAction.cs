/*
 * Saves a screenshot named from the current local date and time, at the game view resolution
 * multiplied by screenshotSupersize, so 2 doubles width and height.
 */
using UnityEngine;
using System;

[AddComponentMenu("Unity Boost/Actions/Uncategorised/Capture Screenshot")]
public class CaptureScreenshotAction : BaseAction
{
	public int screenshotSupersize = 1;

	public override void DoAction ()
	{
		DoCaptureScreenshotAction();
	}

	public void DoCaptureScreenshotAction()
	{
		string dateYear = DateTime.Now.ToString("(yyyy-MM-dd)");
		string dateTimee = DateTime.Now.ToString("(HH-mm-ss)");
		// Two captures in the same second get the same name.
		string arrangedDate = "screenshot year" + dateYear + " time" + dateTimee + ".png";

		Debug.Log("screenshot saving with: " + arrangedDate);
		ScreenCapture.CaptureScreenshot(arrangedDate, screenshotSupersize);
	}
}
