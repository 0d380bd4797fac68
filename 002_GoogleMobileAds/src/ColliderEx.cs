using UnityEngine;

/// <summary>
/// Random world points inside box and sphere colliders, following their centre, size, radius and
/// the collider's transform.
/// </summary>
public static class ColliderEx
{
	public static Vector3 RandomWorldPointInside(this BoxCollider box)
	{
		Vector3 half = box.size * 0.5f;
		Vector3 local = box.center + new Vector3(
			Random.Range(-half.x, half.x),
			Random.Range(-half.y, half.y),
			Random.Range(-half.z, half.z));
		return box.transform.TransformPoint(local);
	}

	public static Vector3 RandomWorldPointInside(this SphereCollider sphere)
	{
		Vector3 local = sphere.center + Random.insideUnitSphere * sphere.radius;
		return sphere.transform.TransformPoint(local);
	}
}
