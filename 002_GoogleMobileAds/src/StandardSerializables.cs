/// <summary>
/// Shared inspector types: comparison and interpolation choices and a per-axis flag set.
/// </summary>
public class StandardSerializables
{
	/// <summary>
	/// Which side of a value counts; callers treat anything but greater as less.
	/// </summary>
	public enum EGreaterOrLess { greater, less }

	/// <summary>
	/// How a rotation moves between two quaternions.
	/// </summary>
	public enum EQuaternionInterpolateMethod { lerp, slerp }

	/// <summary>
	/// One flag per axis, e.g. which axes to scale, clamp or check.
	/// </summary>
	[System.Serializable]
	public class VectorBoolean
	{
		public bool x;
		public bool y;
		public bool z;

		public VectorBoolean()
		{
		}

		public VectorBoolean(bool x, bool y, bool z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
