using UnityEngine;
using Galnenix;

	/// <summary>
	/// Writes the inspector bounds onto a copy of the collider's world bounds. The engine's collider
	/// bounds are read-only, so the copy never reaches the collider and the action reports failure.
	/// </summary>
	[GalnenixLogicMenu("Performer/Component/Collider/Variables/Change Collider Bounds")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Variables/Change Collider Bounds")]
	public class ChangeColliderBounds : AbstractColliderEntity
	{
        public Galnenix.Bounds Bounds;

		protected override TriggerResult Trigger(Collider collider)
        {
            if (collider)
            {
                // Bounds is a struct and collider.bounds returns a copy, so these assignments
                // never reach the collider.
                UnityEngine.Bounds bounds = collider.bounds;
                bounds.center = Bounds.Center;
                bounds.extents = Bounds.Extents;
                bounds.max = Bounds.Max;
                bounds.min = Bounds.Min;
                bounds.size = Bounds.Size;
                
                return new TriggerResult(this, 0f, false);
            }
            
            return new TriggerResult(this, 0f, false);

        }
    }
