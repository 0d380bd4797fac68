using UnityEngine;

/// <summary>
/// Angle helpers for floats in degrees.
/// </summary>
public static class FloatEx
{
	/// <summary>
	/// Wraps an angle into [0, 360); e.g. -10 gives 350 and 370 gives 10.
	/// </summary>
	public static float GetWrap360(this float angle)
	{
		angle = angle % 360f;
		if (angle < 0f)
		{
			angle += 360f;
		}
		return angle;
	}

	/// <summary>
	/// Takes an euler angle as eulerAngles gives it (0..360), reads it as -180..180 and clamps it
	/// to min..max; e.g. 350 with limits -30..30 stays -10, and 300 becomes -30.
	/// </summary>
	public static float GetClampedEuler(float euler0to360, float min, float max)
	{
		float signed = euler0to360.GetWrap360();
		if (signed > 180f)
		{
			signed -= 360f;
		}
		return Mathf.Clamp(signed, min, max);
	}
}
