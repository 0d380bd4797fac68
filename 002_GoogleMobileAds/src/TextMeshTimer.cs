using UnityEngine;

[AddComponentMenu("Unity Boost/Text/TextMesh Timer")]
public class TextMeshTimer : MonoBehaviour
{
	/// <summary>
	/// Formats seconds as [h:]mm:ss with optional fraction digits; 3725.5 with two digits gives
	/// "1:02:05:50".
	/// </summary>
	public void DisplayTime(float time)
	{
		// Negative times show as zero.
		if (time < 0f)
		{
			time = 0f;
		}
		float num = time / 60f;
		float num2 = num / 60f;
		int num3 = (int)num;
		int num4 = (int)num2;
		// Strip whole minutes, then whole hours from the minute count, leaving seconds and minutes
		// under 60.
		time -= (float)num3 * 60f;
		num3 -= num4 * 60;
		int num5 = (int)time;
		string text = string.Empty;
		// The hour field is shown only once at least one hour has passed.
		if (num4 > 0)
		{
			text = num4 + ":";
		}
		string text2 = num3 + ":";
		string text3 = num5.ToString();
		if (num3 < 10)
		{
			text2 = "0" + text2;
		}
		if (num5 < 10)
		{
			text3 = "0" + text3;
		}
		string text4 = text + text2 + text3;
		if (this.displayMilliseconds)
		{
			time -= (float)num5;
			string text5 = string.Empty;
			// Each pass moves one decimal digit into the integer part; float rounding can make
			// trailing digits one off.
			for (int i = 0; i < this.millisecondAmount; i++)
			{
				time *= 10f;
				int num7 = (int)time;
				if (num7 == 0)
				{
					text5 += "0";
				}
				else
				{
					text5 += num7;
				}
				time -= (float)num7;
			}
			text4 = text4 + ":" + text5;
		}
		this.target.text = text4;
	}

	public TextMesh target;

	public bool displayMilliseconds;

	public int millisecondAmount = 2;
}
