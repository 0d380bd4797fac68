/// <summary>
/// custom presumably uses an explicit anchor point instead of a preset.
/// </summary>
public enum EMeshAnchor
{
		center = 0,
		left,
		right,
		top,
		bottom,
		topLeft,
		topRight,
		bottomLeft,
		bottomRight,
		custom ,
};
