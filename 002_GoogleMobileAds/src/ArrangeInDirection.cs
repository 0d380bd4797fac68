using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays its targets out in a row: the first at this transform's origin, each next one spacing
/// further along direction, in this transform's space.
/// </summary>
public class ArrangeInDirection : MonoBehaviour
{
	public List<Transform> targets = new List<Transform>();

	public Vector3 direction = Vector3.right;

	public float spacing = 1.0f;

	public void Arrange()
	{
		Vector3 step = direction.normalized * spacing;
		for (int i = 0; i < targets.Count; i++)
		{
			if (targets[i] != null)
			{
				targets[i].position = transform.TransformPoint(step * i);
			}
		}
	}
}
