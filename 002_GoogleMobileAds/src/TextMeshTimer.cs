/*
 * Writes a duration in seconds to a TextMesh as minutes and seconds, showing hours only when
 * nonzero and optionally adding a run of fraction digits. Negative input is shown as zero.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Text/TextMesh Timer")]
public class TextMeshTimer : MonoBehaviour
{
	public void DisplayTime(float time)
	{
		if (time < 0f)
		{
			time = 0f;
		}
		// For 3725.5 s there are 62 whole minutes and 1 hour. Removing 62 minutes leaves 5.5 s,
		// and removing the hour's 60 minutes leaves 2, so the text is 1:02:05.
		float totalMinutes = time / 60f;
		float totalHours = totalMinutes / 60f;
		int minutes = (int)totalMinutes;
		int hours = (int)totalHours;
		time -= minutes * 60f;
		minutes -= hours * 60;
		int seconds = (int)time;
		string hourText = string.Empty;
		if (hours > 0)
		{
			hourText = hours + ":";
		}
		string minuteText = minutes + ":";
		string secondText = seconds.ToString();
		// Minutes and seconds get a leading zero below 10; hours are never padded.
		if (minutes < 10)
		{
			minuteText = "0" + minuteText;
		}
		if (seconds < 10)
		{
			secondText = "0" + secondText;
		}
		string display = hourText + minuteText + secondText;
		if (this.displayMilliseconds)
		{
			time -= seconds;
			string fraction = string.Empty;
			// Each pass shifts the next decimal digit in front of the point and truncates it. With
			// millisecondAmount 2, a remainder of 0.5 gives "50", so 3725.5 s shows 1:02:05:50.
			for (int i = 0; i < this.millisecondAmount; i++)
			{
				time *= 10f;
				int digit = (int)time;
				if (digit == 0)
				{
					fraction += "0";
				}
				else
				{
					fraction += digit;
				}
				time -= digit;
			}
			display = display + ":" + fraction;
		}
		this.target.text = display;
	}

	public TextMesh target;

	public bool displayMilliseconds;

	public int millisecondAmount = 2;
}
