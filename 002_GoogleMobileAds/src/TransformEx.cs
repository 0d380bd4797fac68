using UnityEngine;

/// <summary>
/// Sets one coordinate of a transform's position while keeping the other two, and reads its
/// rotation as euler angles in -180..180.
/// </summary>
public static class TransformEx
{
	public static void SetPositionX(this Transform t, float x)
	{
		Vector3 p = t.position;
		p.x = x;
		t.position = p;
	}

	public static void SetPositionY(this Transform t, float y)
	{
		Vector3 p = t.position;
		p.y = y;
		t.position = p;
	}

	public static void SetPositionZ(this Transform t, float z)
	{
		Vector3 p = t.position;
		p.z = z;
		t.position = p;
	}

	public static void SetLocalPosX(this Transform t, float x)
	{
		Vector3 p = t.localPosition;
		p.x = x;
		t.localPosition = p;
	}

	public static void SetLocalPosY(this Transform t, float y)
	{
		Vector3 p = t.localPosition;
		p.y = y;
		t.localPosition = p;
	}

	public static void SetLocalPosZ(this Transform t, float z)
	{
		Vector3 p = t.localPosition;
		p.z = z;
		t.localPosition = p;
	}

	/// <summary>
	/// World euler angles with each axis in -180..180 instead of 0..360; e.g. 350 reads -10.
	/// </summary>
	public static Vector3 GetRotationEulerClamped180(this Transform t)
	{
		return ClampEuler180(t.rotation.eulerAngles);
	}

	/// <summary>
	/// Local euler angles with each axis in -180..180.
	/// </summary>
	public static Vector3 GetLocalRotationEulerClamped180(this Transform t)
	{
		return ClampEuler180(t.localRotation.eulerAngles);
	}

	static Vector3 ClampEuler180(Vector3 e)
	{
		e.x = e.x.GetWrap360();
		e.y = e.y.GetWrap360();
		e.z = e.z.GetWrap360();
		if (e.x > 180f) e.x -= 360f;
		if (e.y > 180f) e.y -= 360f;
		if (e.z > 180f) e.z -= 360f;
		return e;
	}
}
