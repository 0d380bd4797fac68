using UnityEngine;

/// <summary>
/// Eased interpolation between two values, named by InterpolationMethod, and small range and line
/// helpers. t is clamped to 0..1, so a step past the end lands exactly on the target.
/// </summary>
public static class Mathfx
{
	/// <summary>
	/// Interpolates from one value to another by t with the given easing.
	/// </summary>
	public static float Interpolate(float from, float to, float t, InterpolationMethod method)
	{
		t = Mathf.Clamp01(t);
		switch (method)
		{
			case InterpolationMethod.Hermite:
				// Eases in and out: slow at both ends.
				return Mathf.Lerp(from, to, t * t * (3f - 2f * t));
			case InterpolationMethod.Sinerp:
				// Eases out: fast start, slow end.
				return Mathf.Lerp(from, to, Mathf.Sin(t * Mathf.PI * 0.5f));
			case InterpolationMethod.Coserp:
				// Eases in: slow start, fast end.
				return Mathf.Lerp(from, to, 1f - Mathf.Cos(t * Mathf.PI * 0.5f));
			case InterpolationMethod.Berp:
				// Bounces: overshoots the target, swings back and settles on it at t = 1.
				float bounce = 1f - Mathf.Cos(t * Mathf.PI * 2.5f) * (1f - t) * (1f - t);
				return from + (to - from) * bounce;
			case InterpolationMethod.SmoothStep:
				// Eases in and out more strongly than Hermite, with flat ends of zero curvature.
				return Mathf.Lerp(from, to, t * t * t * (t * (6f * t - 15f) + 10f));
			case InterpolationMethod.Clerp:
				// Angles in degrees: goes the short way round, e.g. 350 to 10 passes through 0.
				float delta = ((to - from) % 360f + 540f) % 360f - 180f;
				return from + delta * t;
			default:
				return Mathf.Lerp(from, to, t);
		}
	}

	/// <summary>
	/// Interpolate on each axis.
	/// </summary>
	public static Vector3 InterpolateVector3(Vector3 from, Vector3 to, float t, InterpolationMethod method)
	{
		return new Vector3(
			Interpolate(from.x, to.x, t, method),
			Interpolate(from.y, to.y, t, method),
			Interpolate(from.z, to.z, t, method));
	}

	/// <summary>
	/// Interpolate on each colour channel; the alpha moves only when assignAlpha is set, and
	/// otherwise stays that of from.
	/// </summary>
	public static Color InterpolateColor(Color from, Color to, bool assignAlpha, float t, InterpolationMethod method)
	{
		Color c = new Color(
			Interpolate(from.r, to.r, t, method),
			Interpolate(from.g, to.g, t, method),
			Interpolate(from.b, to.b, t, method),
			from.a);
		if (assignAlpha)
		{
			c.a = Interpolate(from.a, to.a, t, method);
		}
		return c;
	}

	/// <summary>
	/// True when v lies between min and max, both ends included.
	/// </summary>
	public static bool IsWithinRange(float v, float min, float max)
	{
		return v >= min && v <= max;
	}

	/// <summary>
	/// The point on the segment from lineStart to lineEnd nearest to point; beyond either end the
	/// end itself.
	/// </summary>
	public static Vector3 NearestPointStrict(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
	{
		Vector3 line = lineEnd - lineStart;
		float lengthSq = Vector3.Dot(line, line);
		if (lengthSq == 0f)
		{
			return lineStart;
		}
		float along = Mathf.Clamp01(Vector3.Dot(point - lineStart, line) / lengthSq);
		return lineStart + line * along;
	}
}
