/*
 * Copies every field of the serialized material description onto the collider's material, and
 * reports success, or failure when the collider is null or destroyed.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Collider/Variables/Change Collider Material")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Variables/Change Collider Material")]
	public class ChangeColliderMaterial : AbstractColliderEntity
	{
        public PhysicColliderMaterial Material;

		protected override TriggerResult Trigger(Collider collider)
        {
            if (collider)
            {
                // Unity's material getter hands back an instance owned by this collider, copying
                // the shared material on first access, so these writes reach only this collider.
                PhysicMaterial mat = collider.material;
                mat.bounceCombine = Material.BounceCombine;
                mat.bounciness = Material.Bounciness;
                mat.dynamicFriction = Material.DynamicFriction;
                mat.dynamicFriction2 = Material.DynamicFriction2;
                mat.frictionCombine = Material.FrictionCombine;
                mat.frictionDirection = Material.FrictionDirection;
                mat.frictionDirection2 = Material.FrictionDirection2;
                
                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);           
        }
    }
