using UnityEngine;

/// <summary>
/// Alpha helpers for materials and colours.
/// </summary>
public static class MaterialEx
{
	/// <summary>
	/// Sets the alpha of the material's main colour and keeps its RGB.
	/// </summary>
	public static void SetAlpha(this Material m, float alpha)
	{
		Color c = m.color;
		c.a = alpha;
		m.color = c;
	}

	/// <summary>
	/// This colour's RGB with the alpha of other.
	/// </summary>
	public static Color WithAlphaFrom(this Color c, Color other)
	{
		c.a = other.a;
		return c;
	}
}
