using UnityEngine;

public partial class BoxColliderToRendererBounds
{
	/// <summary>
	/// World bounds of rendererBoundings, grown by the renderers below it when includeChildren is
	/// set. False when no renderer is set.
	/// </summary>
	public bool GetBoundings(out Bounds b)
	{
		b = new Bounds(Vector3.zero, Vector3.zero);
		if (rendererBoundings == null)
			return false;

		b = rendererBoundings.bounds;
		if (includeChildren)
		{
			foreach (Renderer r in rendererBoundings.GetComponentsInChildren<Renderer>())
				b.Encapsulate(r.bounds);
		}
		return true;
	}
}
