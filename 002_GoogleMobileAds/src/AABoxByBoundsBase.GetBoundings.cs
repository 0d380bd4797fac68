using UnityEngine;

public partial class AABoxByBoundsBase
{
	/// <summary>
	/// World bounds of the source that the subclass names: an Animation's local bounds, a
	/// Collider's or a Renderer's bounds, grown by the same kind on the source's children when
	/// includeChildren is set. False when the subclass has no source set.
	/// </summary>
	public bool GetBoundings(out Bounds b)
	{
		b = new Bounds(Vector3.zero, Vector3.zero);

		AABoxByBoundsAnimation byAnimation = this as AABoxByBoundsAnimation;
		if (byAnimation != null)
		{
			if (byAnimation.animationBoundings == null)
				return false;
			b = AnimationWorldBounds(byAnimation.animationBoundings);
			if (byAnimation.includeChildren)
			{
				foreach (Animation a in byAnimation.animationBoundings.GetComponentsInChildren<Animation>())
					b.Encapsulate(AnimationWorldBounds(a));
			}
			return true;
		}

		AABoxByBoundsCollider byCollider = this as AABoxByBoundsCollider;
		if (byCollider != null)
		{
			if (byCollider.colliderBoundings == null)
				return false;
			b = byCollider.colliderBoundings.bounds;
			if (byCollider.includeChildren)
			{
				foreach (Collider c in byCollider.colliderBoundings.GetComponentsInChildren<Collider>())
					b.Encapsulate(c.bounds);
			}
			return true;
		}

		AABoxByBoundsRenderer byRenderer = this as AABoxByBoundsRenderer;
		if (byRenderer != null)
		{
			if (byRenderer.rendererBoundings == null)
				return false;
			b = byRenderer.rendererBoundings.bounds;
			if (byRenderer.includeChildren)
			{
				foreach (Renderer r in byRenderer.rendererBoundings.GetComponentsInChildren<Renderer>())
					b.Encapsulate(r.bounds);
			}
			return true;
		}

		return false;
	}

	// The animation's local bounds moved, and scaled, into world space.
	static Bounds AnimationWorldBounds(Animation a)
	{
		Bounds local = a.localBounds;
		Vector3 s = a.transform.lossyScale;
		Vector3 size = new Vector3(Mathf.Abs(local.size.x * s.x), Mathf.Abs(local.size.y * s.y), Mathf.Abs(local.size.z * s.z));
		return new Bounds(a.transform.TransformPoint(local.center), size);
	}
}
