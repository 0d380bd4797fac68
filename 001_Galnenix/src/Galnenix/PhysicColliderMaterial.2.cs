using System;
using UnityEngine;

namespace Galnenix
{
    /// <summary>
    /// Serializable inspector copy of physic material settings, applied field by field by the
    /// collider material performers.
    /// </summary>
    [Serializable]
    public class PhysicColliderMaterial
    {
        [SerializeField]
        public PhysicMaterialCombine BounceCombine;
        [SerializeField]
        public float Bounciness;
        [SerializeField]
        public float DynamicFriction;
        [SerializeField]
        public float DynamicFriction2;
        [SerializeField]
        public PhysicMaterialCombine FrictionCombine;
        [SerializeField]
        public Vector3 FrictionDirection;
        [SerializeField]
        public Vector3 FrictionDirection2;
    }
}
