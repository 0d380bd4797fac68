/*
 * Overwrites the friction and bounce settings of the collider's shared physic material with the
 * serialized values, and fails when the collider or its shared material is missing.
 */
using UnityEngine;
using Galnenix;

	[GalnenixLogicMenu("Performer/Component/Collider/Variables/Change Collider Shared Material")]
	[AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/Component/Collider/Variables/Change Collider Shared Material")]
	public class ChangeColliderSharedMaterial : AbstractColliderEntity
	{
        public PhysicColliderMaterial SharedMaterial;


		protected override TriggerResult Trigger(Collider collider)
        {
            // No new material is created here, so a collider with no shared material fails.
            if (collider && collider.sharedMaterial)
            {

                // The shared material can be an asset that other colliders reference too, so every
                // collider using it picks up these values, not just this one.
                PhysicMaterial mat = collider.sharedMaterial;
                mat.bounceCombine = SharedMaterial.BounceCombine;
                mat.bounciness = SharedMaterial.Bounciness;
                mat.dynamicFriction = SharedMaterial.DynamicFriction;
                mat.dynamicFriction2 = SharedMaterial.DynamicFriction2;
                mat.frictionCombine = SharedMaterial.FrictionCombine;
                mat.frictionDirection = SharedMaterial.FrictionDirection;
                mat.frictionDirection2 = SharedMaterial.FrictionDirection2;
            
                return new TriggerResult(this, 0f, true);
		    }

            return new TriggerResult(this, 0f, false);

        }
    }
